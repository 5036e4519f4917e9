/*
 * Two modes for a project list: projects alone, or projects with tasks.
 */
namespace Maple
{
    internal enum ProjectListManagerMode : int
    { ProjectView, ProjectTaskView }
}

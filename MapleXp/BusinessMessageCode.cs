using System.Resources;
using MapleXp;

namespace MapleXp
{
	/**************************************************************************/
	/// <summary>
	/// Business message code.
	/// </summary>
	public enum BusinessMessageCode
	{
		/// <summary>
		/// Incoming value: Project name
		/// </summary>
		CannotDeleteProjectTaskIsRunning = 0,

		/// <summary>
		/// Incoming value: Project name
		/// </summary>
		CannotDeleteRootTask,

		/// <summary>
		/// Incoming value: Task name
		/// </summary>
		CannotDeleteTaskTaskIsRunning,

		/// <summary>
		/// Incoming value: Path
		/// </summary>
		DbIsAlreadyOpen,

		/// <summary>
		/// Incoming value: Path
		/// </summary>
		DbCannotOpen,

		/// <summary>
		/// Incoming value: Project name
		/// </summary>
		ProjectDuplicateName,

		/// <summary>
		/// Incoming value: Task name
		/// </summary>
		TaskDuplicateName,

		/// <summary>
		/// Meta data: Available only in project Notes.
		/// </summary>
		MsgVirtProjName,

		/// <summary>
		/// Meta data: Available only in project Notes.
		/// </summary>
		MsgVirtProjDesc
	}
}

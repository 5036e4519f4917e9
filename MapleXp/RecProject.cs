/*
 * Wraps one project row in a DbRecProject and exposes its columns as properties, with access
 * depending on the record's RecMode. Instances come either from a reader row, with the query mode
 * mapped to BrowseInList, Existing or Internal, or empty for a new project. Create, Save and
 * Delete pass the record to VxBusiness. Create and Save switch to a saved mode on success, after
 * which the mode checks refuse further edits.
 */
using Cedar;
using System.Data;

namespace MapleXp
{
	/// <summary>The purpose of this class is to provide a common business view
	/// for the various record implementations it could be derived from.
	/// It is basically a wrapper for the SqlDataRecord with all fields as properties.
	/// </summary>
	sealed class RecProject: RecGeneric, IBrowseProject, INewProject, IModifyProject, IRowProject
	{
		private	DbRecProject		coreRecord;





		/// <summary>A private constructor to prevent explicit instantiation.
		/// </summary>
		private RecProject( VxBusiness business, RecMode mode ) : base( business, mode )
		{
		}





		/// <summary>Instantiates a new instance of the class RecProject for a fetched result.
		/// </summary>
		/// <param name="dataReader">A reader which already has read th nect line.</param>
		internal static RecProject GetInstanceOfQuery( VxBusiness vxBusiness, IDataReader dataReader, QueryRecMode queryMode )
		{
			return GetInstanceOfHelper( vxBusiness, dataReader, QueryModeToRecMode( queryMode ) );
		}



		/// <summary>
		/// The reader must already be on a row with PRJ_ID, PRJ_NAME, PRJ_DESCRIPTION, PRJ_CREATED
		/// and PRJ_ARCHIVAL.
		/// </summary>
		private static RecProject GetInstanceOfHelper( VxBusiness vxBusiness, IDataReader dataReader, RecMode mode )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );
			Dbg.ParameterIsNull( dataReader, "dataReader" );
			
			RecProject recProject			= new RecProject( vxBusiness, mode );
			recProject.coreRecord 			= new DbRecProject();
			recProject.coreRecord.PRJ_ID	 	= new Cedar.Data.Types.TpInt32( dataReader["PRJ_ID"] );
			recProject.coreRecord.PRJ_NAME 		= new Cedar.Data.Types.TpString( dataReader["PRJ_NAME"] );
			recProject.coreRecord.PRJ_DESCRIPTION	= new Cedar.Data.Types.TpString( dataReader["PRJ_DESCRIPTION"] );
			recProject.coreRecord.PRJ_CREATED 	= new Cedar.Data.Types.TpDateTime( dataReader["PRJ_CREATED"] );
			recProject.coreRecord.PRJ_ARCHIVAL	= new Cedar.Data.Types.TpBoolean( dataReader["PRJ_ARCHIVAL"] );

			return recProject;
		}




		/// <summary>Instantiates a new instance of the class RecProject for a new record.
		/// </summary>
		internal static RecProject GetInstanceOfNew( VxBusiness vxBusiness )
		{
			Dbg.ParameterIsNull( vxBusiness, "vxBusiness" );
			
			RecProject recProject					= new RecProject( vxBusiness, RecMode.New );
			// The core record is left empty. Only Name and Description can be set and read in New
			// mode, while ProjectId, Created and Archival reject it.
			recProject.coreRecord 					= new DbRecProject();

			return recProject;
		}







		#region Implementations of IBrowseProject
		public Cedar.Data.Types.TpInt32 ProjectId
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				// Internal is accepted here, as it is by Name, Description and Created, but not by
				// Archival, so an Internal record cannot read the archival flag.
				this.CheckMode( RecMode.BrowseInList | RecMode.Existing | RecMode.Internal );
				return this.coreRecord.PRJ_ID;
			}
		}
		
		public	Cedar.Data.Types.TpBoolean	Archival
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.Existing );
				
				return this.coreRecord.PRJ_ARCHIVAL;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				// Archival can be changed only on a record queried for modification.
				this.CheckMode( RecMode.Existing );
				
				this.coreRecord.PRJ_ARCHIVAL = value;
			}
		}
		public Cedar.Data.Types.TpString Name
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.New | RecMode.Existing | RecMode.Internal );
				return this.coreRecord.PRJ_NAME;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				// Name and Description can be written only in New or Existing mode.
				this.CheckMode( RecMode.New | RecMode.Existing );

				this.coreRecord.PRJ_NAME = value;
			}
		}
		
		public	Cedar.Data.Types.TpString	Description
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.BrowseInList | RecMode.New | RecMode.Existing | RecMode.Internal );
				return this.coreRecord.PRJ_DESCRIPTION;
			}
			set
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				this.CheckMode( RecMode.New | RecMode.Existing );
				
				this.coreRecord.PRJ_DESCRIPTION = value;
			}
		}
		
		public	Cedar.Data.Types.TpDateTime	Created
		{
			get
			{
				Dbg.ConditionNull( this.coreRecord, "There is no underlying project record" );
				// Created has no setter and is not readable in New mode.
				this.CheckMode( RecMode.BrowseInList | RecMode.Existing | RecMode.Internal );
				return this.coreRecord.PRJ_CREATED;
			}
		}
		#endregion



		#region Implementations of IBrowse

		/// <summary>Forwards the call to VxBusiness.DeleteProject( this ).
		/// </summary>
		public INotification Delete()
		{
			// Only rows browsed in a list can be deleted.
			CheckMode( RecMode.BrowseInList );
			return this.VxBusiness.DeleteProject( this );
		}
		#endregion

		#region Implementations of INew

		public INotification Create()
		{
			CheckMode( RecMode.New );

			INotification notification = this.VxBusiness.CreateProject( this );
			if ( notification.Successful )
			{
				// NewSaved shares no bit with New or Existing, so after a successful create the
				// setters and a second Create fail CheckMode. On failure the mode stays New and
				// Create can be called again.
				this.Mode = RecMode.NewSaved;
			}

			return notification;
		}
		#endregion

		#region Implementations of IModify

		public INotification Save()
		{
			CheckMode( RecMode.Existing );

			INotification notification = this.VxBusiness.UpdateProject( this );
			if ( notification.Successful )
			{
				// ExistingSaved likewise blocks further setters and Save; a failed update leaves
				// the mode at Existing.
				this.Mode = RecMode.ExistingSaved;
			}

			return notification;
		}
		#endregion
	}
}

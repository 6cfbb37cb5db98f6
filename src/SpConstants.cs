/*
 * Defines the fixed text values and the one enum that other code in the assembly refers to by
 * name, under the static class SpConstants and its nested structs, one of which (SwxOptions) sits
 * a level deeper inside SpGenerator. No member holds state or runs logic. Every string is a const,
 * so the compiler copies its value into each place that uses it, and a changed value reaches those
 * places only when they are rebuilt. The structs declare nothing but constants, so they act as
 * name qualifiers, as in SpConstants.SpGenerator.SwxOptions.PDF_COLOR, rather than as data types.
 * Several values repeat across structs, and equal strings compare equal whichever constant
 * produced them.
 */
using System.ComponentModel;
using System.Windows.Forms;

using EPDM.Interop.epdm;

/// <summary>
/// Being static, the class cannot be instantiated and holds only static members. Consts count as
/// static, so each is read through the type name and never through an instance. Because the class
/// is internal, none of these names is visible outside the assembly unless that assembly grants
/// access to its internals.
/// </summary>
internal static class SpConstants
{
    /// <summary>
    /// For CONFIG_PATH and most constants at this level the value is spelled exactly like the
    /// constant's name. Where it is not, as with UPDATE_PATH, WORK_PATH, LOG_PATH, AdminUser and
    /// the WinUsr/WinPwd pair, any stored or compared text carries the value, not the name.
    /// </summary>
    internal const string CONFIG_PATH				= "CONFIG_PATH";                // File SpAddInMgr.ini
    internal const string CONFIG_PATH_CENTRAL       = "CONFIG_PATH_CENTRAL";        // Folder beim zentralen EPDM activ
    /// <summary>
    /// The value is UpdateDirectoryPath, while its partner UPDATE_PATH_CENTRAL keeps its upper-case
    /// name as its value. So the two share a prefix only in their constant names, not as strings.
    /// WORK_PATH and WORK_PATH_CENTRAL below split the same way, as WorkingDirectoryPath versus
    /// WORK_PATH_CENTRAL.
    /// </summary>
    internal const string UPDATE_PATH				= "UpdateDirectoryPath";
    internal const string UPDATE_PATH_CENTRAL		= "UPDATE_PATH_CENTRAL";
    internal const string WORK_PATH					= "WorkingDirectoryPath";
    internal const string WORK_PATH_CENTRAL			= "WORK_PATH_CENTRAL";
    internal const string LOG_PATH					= "LogPath";
    internal const string LANGUAGE					= "LANGUAGE";
    internal const string DEBUGLEVEL				= "DEBUGLEVEL";
    internal const string MAX_LOG_FILES				= "MAX_LOG_FILES";
    internal const string LAST_USED_VAULT			= "LAST_USED_VAULT";
    internal const string LAST_REFRESH_TIME			= "LAST_REFRESH_TIME";

    /// <summary>
    /// EpdmInSilentMode, Entw_Test and SpSupport keep their mixed-case names as values. C# equality
    /// with == or string.Equals without options is ordinal and case-sensitive, so the exact casing
    /// here is what has to match.
    /// </summary>
    internal const string EpdmInSilentMode			= "EpdmInSilentMode";
    internal const string Entw_Test					= "Entw_Test";
    internal const string SpSupport					= "SpSupport";

    /// <summary>
    /// These three hold key names, not paths; the path strings themselves are not fixed by these
    /// constants.
    /// </summary>
    internal const string SWX_EXE_PATH				= "SWX_EXE_PATH";
    internal const string CHECK_EXE_PATH			= "CHECK_EXE_PATH";
    internal const string CHECK_DLL_PATH			= "CHECK_DLL_PATH";
    internal const string STEP_TEST					= "STEP_TEST";

    /// <summary>
    /// All three MESSAGE_ values begin with MESSAGE_ in the same casing, so a StartsWith check with
    /// that text matches each of them. END_MESSAGE_TEXT does not begin with it.
    /// </summary>
    internal const string MESSAGE_TITLE				= "MESSAGE_TITLE";
    internal const string MESSAGE_TEXT				= "MESSAGE_TEXT";
    internal const string MESSAGE_SILENT			= "MESSAGE_SILENT";
    /// <summary>
    /// Unlike the keys around it, this value is readable text with a space, End Process, not a copy
    /// of the constant's name. Under the default case-sensitive comparison, End process or end
    /// process would not equal it.
    /// </summary>
    internal const string END_MESSAGE_TEXT			= "End Process";

    internal const string LAST_TEMP_SUB_PATH		= "LAST_TEMP_SUB_PATH";

    internal const string STOP_REG_ADDINS			= "STOP_REG_ADDINS";
    internal const string STOP_ADDINS				= "STOP_ADDINS";

    /// <summary>
    /// The stored value is WinUsr, not the constant's name. It and WinPwd below differ only in
    /// their last three letters.
    /// </summary>
    internal const string SettingsWinUsr			= "WinUsr";                     //  Support user window lock
    internal const string SettingsWinPWD			= "WinPwd";                     //  Support user window lock

    /// <summary>
    /// The value SetupAdminUser carries a Setup prefix that the constant name AdminUser does not.
    /// </summary>
    internal const string AdminUser                 = "SetupAdminUser";

    internal const string ModuleFolder				= "ModuleFolder";
    /// <summary>
    /// The value starts with an underscore and is all lower case. With the default case-sensitive
    /// comparison, text holding _Obsolete or _OBSOLETE does not match it.
    /// </summary>
    internal const string StringForObsolete			= "_obsolete";

    internal const string LAST_LOG_FILENAME			= "LAST_LOG_FILENAME";
    internal const string TO_WATCH_FOLDER			= "TO_WATCH_FOLDER";
	internal const string SPJobWatcher_StartByStart	= "SPJobWatcher_StartByStart";

    /// <summary>
    /// The values are unique within this struct. DictAdmin's value, SpAddInMgr, is also the value
    /// of SpTools.ProductName and SpTools.SpAddInMgr, so a lookup by that string cannot tell which
    /// of the three constants supplied it.
    /// </summary>
    internal struct DictionaryNames
    {
        /// <summary>
        /// DictSettingsDS and DictSettings differ only by the trailing DS of the first value.
        /// StartsWith(SpAddInMgrSettings) matches both, and StartsWith(SpAddInMgr) matches
        /// DictSettingsDS, DictSettings, DictAdmin and DictModule alike, so only exact equality
        /// picks one.
        /// </summary>
        internal const string DictSettingsDS		= "SpAddInMgrSettingsDS";
        internal const string DictSettings		    = "SpAddInMgrSettings";	
        internal const string DictAdmin			    = "SpAddInMgr";			
        internal const string DictModule			= "SpAddInMgrModules";	
		internal const string DictEdmBatch			= "SpEpdmBatch";		
        /// <summary>
        /// This is the only member whose value repeats its constant's name. Every other value in
        /// the struct begins with Sp, so DictEdmBatch (SpEpdmBatch) and DictEdmBatchActions do not
        /// share a stem as strings.
        /// </summary>
        internal const string DictEdmBatchActions	= "DictEdmBatchActions";
		internal const string DictSpVarHandlerMenus = "SpVarHandlerMenus";
		/// <summary>
		/// The value spells Filenames with a lower-case n, while the constant name has FileNames;
		/// the value is what counts at run time.
		/// </summary>
		internal const string DictSpFileNamesMenus	= "SpFilenamesMenus";
        internal const string DictSpExportNFCpecialMenues = "SpExportNFCpecialMenues";
    }

    /// <summary>
    /// The two markers mirror each other: the hashes lead the start marker and trail the end
    /// marker. So start + text + end reads ##linkStart, then the text, then linkEnd##, with the
    /// hashes on the outside.
    /// </summary>
    internal struct HelpStrings
    {
        internal const string LINK_START			= "##linkStart";                
        internal const string LINK_END				= "linkEnd##";  
    }
    /// <summary>
    /// The two values differ in a single character, S versus G in the sixth position. Any check
    /// that truncates or skips that character treats them as one.
    /// </summary>
    internal struct SWDM_Handling
    {
        internal const string SWDM_SETPROPERTIES	= "SWDM_SETPROPERTIES";                
        internal const string SWDM_GETPROPERTIES	= "SWDM_GETPROPERTIES";  
    }
    internal struct SWX_Handling
    {
        internal const string SWX_SILENT_MODE		        = "SWX_SILENT_MODE";                            // Flag für SWX nicht visible
        internal const string NG_REG_SWX			        = "SolidWorks";
        /// <summary>
        /// The verbatim @ string keeps each backslash literal, so the value is four segments joined
        /// by three single backslashes, with spaces inside the second segment. It has no leading
        /// backslash or hive name, so it reads as a path relative to whatever key it is joined to.
        /// </summary>
        internal const string REG_PATH_EPDM_OPTIONS         = @"Applications\PDMWorks Enterprise\PDMSW\Options";
        /// <summary>
        /// ShowFileDataCard and the two warning names below are single names without separators,
        /// unlike the path above. Only the shared REG_EPDM_OPT_ prefix of their constant names
        /// relates them to REG_PATH_EPDM_OPTIONS.
        /// </summary>
        internal const string REG_EPDM_OPT_SHOWFILEDATACARD = "ShowFileDataCard";
        internal const string REG_EPDM_OPT_MODIFYWARNING    = "ModifyWarning";
        internal const string REG_EPDM_OPT_READONLYWARNING  = "ReadOnlyWarning";
        internal const string REG_SWX_CHECK_REF_EXTRA       = "SWX_CHECL_REF_EXTRA";    // SOLIDWORKS->Preferences->External References->Load read only
    }

    /// <summary>
    /// Most values here repeat the constant's name in upper case. SHOW_MESSAGE (ShowMessage) and
    /// WAIT (Wait) are mixed case instead, which matters under case-sensitive comparison.
    /// </summary>
    internal struct SpAddInMgrServer
    {
        internal const string GENERATE_FILES			= "GENERATE_FILES";
        internal const string EXPORT_ME10_TO_PDF		= "EXPORT_ME10_TO_PDF";
        internal const string EXPORT_FILES				= "EXPORT_FILES";
        internal const string PRINT_FILES				= "PRINT_FILES";
        /// <summary>
        /// ShowMessage is also the value of SpOptNamen.SHOW_MESSAGES, so the two constants are
        /// interchangeable wherever only the string is compared.
        /// </summary>
        internal const string SHOW_MESSAGE				= "ShowMessage";
        internal const string REG_DLLS					= "REG_DLLS";
        internal const string RENAME_FILES				= "RENAME_FILES";
        /// <summary>
        /// VAR_HANDLING has the same value as SpOptTables.VAR_HANDLING, so a string read back
        /// cannot show which of the two was meant.
        /// </summary>
        internal const string VAR_HANDLING              = "VAR_HANDLING";
        /// <summary>
        /// DOCU_EXPORT_ECR is a prefix of DOCU_EXPORT_ECR_TO_PDF, and EXPORT_COLLECTION of
        /// EXPORT_COLLECTION_FILE. A StartsWith test with the shorter value matches the longer one
        /// too, so only exact equality tells each pair apart.
        /// </summary>
        internal const string DOCU_EXPORT_ECR			= "DOCU_EXPORT_ECR";
        internal const string EXPORT_COLLECTION			= "EXPORT_COLLECTION";
        internal const string EXPORT_COLLECTION_FILE	= "EXPORT_COLLECTION_FILE";
        internal const string DOCU_EXPORT_ECR_TO_PDF	= "DOCU_EXPORT_ECR_TO_PDF";
		internal const string WAIT						= "Wait";
		internal const string ME10_EXPORT_SCRIPT_RANGE	= "ME10_EXPORT_SCRIPT_RANGE";
    }
    /// <summary>
    /// The five values stay distinct from each other even when compared without regard to case, so
    /// each database type maps to exactly one string.
    /// </summary>
    internal struct SpDBTypes
    {
        internal const string DBT_SQLSERVER			    = "SQLSERVER";
        internal const string DBT_OPENEDGE			    = "OPENEDGE";
        internal const string DBT_POSTGRES			    = "POSTGRES";
        /// <summary>
        /// This is the only mixed-case value in the struct. A case-sensitive comparison with MYSQL
        /// or mysql fails, while StringComparison.OrdinalIgnoreCase would succeed.
        /// </summary>
        internal const string DBT_MYSQL				    = "MySql";
        internal const string DBT_ORAKLE			    = "ORAKLE";
    }
	/// <summary>
	/// Most values repeat the constant's name. BS_DICT_FILESRENAME stores BS_FILES_TO_RENAME,
	/// ERRLOGFILE_NAME holds a file name, and Action_CheckRenameFiles drops its Action_ prefix.
	/// </summary>
	internal struct SpEpdmBatchServer
	{
		internal const string BS_DICT_FILESRENAME		= "BS_FILES_TO_RENAME";
		internal const string BS_START_TIME             = "BS_START_TIME";
		internal const string BS_STOP_TIME				= "BS_STOP_TIME";
		internal const string BS_FROM_DAY				= "BS_FROM_DAY";
		internal const string BS_UNTIL_DAY				= "BS_UNTIL_DAY";
		internal const string BS_INTERVAL				= "BS_INTERVAL";
		internal const string BS_INTERVAL_TYP			= "BS_INTERVAL_TYP";
		internal const string DONT_START_BS_RUNNING		= "DONT_START_BS_RUNNING";
		internal const string STOP_BS_RUNNING			= "STOP_BS_RUNNING";
		internal const string EPDMBS_IS_RUNNING			= "EPDMBS_IS_RUNNING";
		internal const string BS_LAST_END_TIME			= "BS_LAST_END_TIME";
		internal const string BS_LAST_VAULT				= "BS_LAST_VAULT";
        internal const string ERRLOGFILE_FOLDER         = "ERRLOGFILE_FOLDER";
        /// <summary>
        /// This is a complete file name with a .csv extension and no directory part, not a key.
        /// Joined to a folder, for example Path.Combine(@"C:\Logs", ERRLOGFILE_NAME), it gives
        /// C:\Logs\SpEdmBatchErrors.csv.
        /// </summary>
        internal const string ERRLOGFILE_NAME           = "SpEdmBatchErrors.csv";
        internal const string Action_CheckRenameFiles	= "CheckRenameFiles";
	}
	/// <summary>
	/// Holds generator and exporter keys at its own level and the SwxOptions struct inside. A full
	/// reference to an option therefore names both levels, SpConstants.SpGenerator.SwxOptions
	/// followed by the option.
	/// </summary>
	internal struct SpGenerator
	{
		internal const string OUT_PATH_DATA_COLLECTOR	= "OUT_PATH_DATA_COLLECTOR";
		internal const string OUT_PATH_SPEC_EXPORT      = "OUT_PATH_SPEC_EXPORT";
		internal const string OUT_PATH_ME10_EXPORT      = "OUT_PATH_ME10_EXPORT";
		internal const string ME10_APP_PATH				= "ME10_APP_PATH";
		internal const string OUT_PATH_GENERATOR        = "OUT_PATH_GENERATOR";
		internal const string STOP_GENERATOR            = "STOP_GENERATOR";
		internal const string GENERATOR_LAST_OK_TIME    = "GENERATOR_LAST_OK_TIME";
		internal const string STOP_EXPORTER             = "STOP_EXPORTER";
		internal const string STOP_ME10_EXPORTER        = "STOP_ME10_EXPORTER";
		internal const string OVERWRITE_OUTPUT_IN_VAULT = "OVERWRITE_OUTPUT_IN_VAULT";

		/// <summary>
		/// The PDF_HIGH_QUALITY, PDF_COLOR and three TIFF keys here are the matching SwxOptions
		/// values with SWX_GENERATOR_ in front; for example, SWX_GENERATOR_ plus PDF_COLOR gives
		/// SWX_GENERATOR_PDF_COLOR. The two sheet keys do not follow that pattern, since SwxOptions
		/// spells them PDF_EXCLUDE_SHEETS and PDF_INCLUDE_SHEETS.
		/// </summary>
		internal const string SWX_GENERATOR_EXCLUDE_SHEETS          = "SWX_GENERATOR_EXCLUDE_SHEETS";
		internal const string SWX_GENERATOR_INCLUDE_SHEETS          = "SWX_GENERATOR_INCLUDE_SHEETS";
		internal const string SWX_GENERATOR_PDF_HIGH_QUALITY        = "SWX_GENERATOR_PDF_HIGH_QUALITY";
		internal const string SWX_GENERATOR_PDF_COLOR               = "SWX_GENERATOR_PDF_COLOR";
		internal const string SWX_GENERATOR_TIFF_FIT_TO_PAGE        = "SWX_GENERATOR_TIFF_FIT_TO_PAGE";
		internal const string SWX_GENERATOR_TIFF_SCREAN_OR_PRINT    = "SWX_GENERATOR_TIFF_SCREAN_OR_PRINT";
		internal const string SWX_GENERATOR_TIFF_SHEET              = "SWX_GENERATOR_TIFF_SHEET";
        /// <summary>
        /// The value is SwxOptions.DXF_EXPORT_HIDDEN_LAYERS, DXFExportHiddenLayersOn, with
        /// SWX_GENERATOR_ in front. That is why it is partly mixed case and does not repeat the
        /// constant's own name.
        /// </summary>
        internal const string SWX_DXF_DWG_EXPORT_HIDDEN_LAYERS      = "SWX_GENERATOR_DXFExportHiddenLayersOn";

        internal const string SEARCH_FOR_EXIST                      = "SEARCH_FOR_EXIST";           // (boolean)
        internal const string CHANGE_STATUS_NEW                     = "CHANGE_STATUS_NEW";          // simple state name like "Relesed"
        internal const string CHANGE_STATUS_OLD                     = "CHANGE_STATUS_OLD";          // simple state name like "Working"
        internal const string ARCHIVEFOLDER                         = "ArchiveFolder";              // simple folder name like "_Archiv"

        /// <summary>
        /// Option names are grouped by the prefixes PDF_, DXF_, EASM_EPRT_, STEP_, TIFF_ or TIF_
        /// and JPEG_, plus MULTISHEET_OPTION. Every value except DXF_EXPORT_HIDDEN_LAYERS repeats
        /// its constant's name exactly.
        /// </summary>
        internal struct SwxOptions
        {
            internal const string PDF_EXCLUDE_SHEETS                = "PDF_EXCLUDE_SHEETS";
            internal const string PDF_INCLUDE_SHEETS                = "PDF_INCLUDE_SHEETS";   
            internal const string PDF_HIGH_QUALITY                  = "PDF_HIGH_QUALITY";     
            internal const string PDF_DRAFT_GEOMETRY                = "PDF_DRAFT_GEOMETRY";   
            internal const string PDF_SHARPENED_OLE                 = "PDF_SHARPENED_OLE";    
            internal const string PDF_HEADER_FOOTER                 = "PDF_HEADER_FOOTER";    
            internal const string PDF_PRINTER_LINE_WEIGHTS          = "PDF_PRINTER_LINE_WEIGHTS";  
            internal const string PDF_INCL_NOPRINT_LAYERS           = "PDF_INCL_NOPRINT_LAYERS";   
            internal const string PDF_EMBED_FONTS                   = "PDF_EMBED_FONTS";      
            internal const string PDF_COLOR                         = "PDF_COLOR";            
            internal const string MULTISHEET_OPTION                 = "MULTISHEET_OPTION";    
            internal const string DXF_VERSION                       = "DXF_VERSION";          
            internal const string DXF_FONTS                         = "DXF_FONTS";            
            internal const string DXF_LINE_STYLES                   = "DXF_LINE_STYLES";      
            internal const string DXF_EXPORT_HIDDEN_LAYERS          = "DXFExportHiddenLayersOn";  
            internal const string DXF_MAP_SWX_DXF_ENABLE            = "DXF_MAP_SWX_DXF_ENABLE"; 
            internal const string DXF_MAP_SWX_DXF_DONT_SHOW         = "DXF_MAP_SWX_DXF_DONT_SHOW";
            internal const string DXF_MAP_SWX_DXF_MAPFILE           = "DXF_MAP_SWX_DXF_MAPFILE";
            internal const string DXF_SCALE_OUT_1_1_ENABLE          = "DXF_SCALE_OUT_1_1_ENABLE";
            internal const string DXF_ENABLE_MERGING                = "DXF_ENABLE_MERGING";
            internal const string DXF_FIRST_SHEET                   = "DXF_FIRST_SHEET";
            internal const string EASM_EPRT_MEASURE_ENABLE          = "EASM_EPRT_MEASURE_ENABLE";
            internal const string EASM_EPRT_ALL_CONFIGURATIONS      = "EASM_EPRT_ALL_CONFIGURATIONS";
            internal const string EASM_EPRT_CONFIGURATIONS          = "EASM_EPRT_CONFIGURATIONS";
            internal const string STEP_FIRST_CONFIG                 = "STEP_FIRST_CONFIG";         
            internal const string TIFF_FIT_TO_PAGE                  = "TIFF_FIT_TO_PAGE";   
            /// <summary>
            /// The TIFF_ and TIF_ forms are separate strings, so TIFF_FIT_TO_PAGE and
            /// TIF_FIT_TO_PAGE name two different keys, and a value stored under one is not found
            /// by a lookup with the other. TIF_SHEET_SIZE and TIF_DPI exist only in the TIF_ form,
            /// and the compression keys use different stems, TIFF_COMPRESSION versus
            /// TIF_COMPRESSIONSHEME.
            /// </summary>
            internal const string TIF_FIT_TO_PAGE                   = "TIF_FIT_TO_PAGE"; 
            internal const string TIFF_SCREAN_OR_PRINT              = "TIFF_SCREAN_OR_PRINT";         
            internal const string TIF_SCREAN_OR_PRINT               = "TIF_SCREAN_OR_PRINT";       
            internal const string TIFF_SHEET                        = "TIFF_SHEET";            
            internal const string TIF_SHEET                         = "TIF_SHEET";             
            internal const string TIF_SHEET_SIZE                    = "TIF_SHEET_SIZE";
            internal const string TIFF_IMAGE_TYPE                   = "TIFF_IMAGE_TYPE";
            internal const string TIF_IMAGE_TYPE                    = "TIF_IMAGE_TYPE";
            internal const string TIFF_COMPRESSION                  = "TIFF_COMPRESSION";      
            internal const string TIF_COMPRESSIONSHEME              = "TIF_COMPRESSIONSHEME";  
            internal const string TIF_DPI                           = "TIF_DPI";               
            internal const string JPEG_COMPRESSION                  = "JPEG_COMPRESSION";      
        }
    }
	/// <summary>
	/// Every value in this struct is spelled exactly like its constant's name, all upper case with
	/// underscores, so the name in code and the compared text are the same.
	/// </summary>
	internal struct SpModule
	{
		internal const string SP_LISTS					= "SP_LISTS";
		internal const string SP_SERNO					= "SP_SERNO";
        internal const string SP_SERNO_TRIGGER          = "SP_SERNO_TRIGGER";
		internal const string SP_WEBSERVICE_DB			= "SP_WEBSERVICE_DB";
        internal const string SP_FILENAMES              = "SP_FILENAMES";
        /// <summary>
        /// Several values extend others: SP_VAR_TRANS and SP_VAR_TRANS_LIVE, SP_SERNO and
        /// SP_SERNO_TRIGGER, EPDM_STD_VARS and EPDM_STD_VARS_HANDLE, and SP_STATE_CONTROL with its
        /// two longer forms. A StartsWith or Contains test with the shorter value also matches the
        /// longer ones, so only exact equality selects one module.
        /// </summary>
        internal const string SP_VAR_TRANS				= "SP_VAR_TRANS";
        internal const string EPDM_VAR_HANDLING         = "EPDM_VAR_HANDLING";
        internal const string SP_VAR_TRANS_LIVE			= "SP_VAR_TRANS_LIVE";
        internal const string SP_CARDLISTS_LIVE         = "SP_CARDLISTS_LIVE";
		internal const string SP_LANGUAGE_VAR			= "SP_LANGUAGE_VAR";
		internal const string SP_SHOW_LANGUAGE_VAR		= "SP_SHOW_LANGUAGE_VAR";
		internal const string SP_SHOW_LANG_EXTRA_PATH	= "SP_SHOW_LANG_EXTRA_PATH";
        internal const string EPDM_STD_VARS             = "EPDM_STD_VARS";
        internal const string EPDM_STD_VARS_HANDLE      = "EPDM_STD_VARS_HANDLE";
        internal const string LANG_LAYER_HANDLING       = "LANG_LAYER_HANDLING";
        internal const string SWX_NOTE_FRAME            = "SWX_NOTE_FRAME";
        internal const string EPDM_VAR_CACHE            = "EPDM_VAR_CACHE";
        internal const string EPDM_VAR_CHANGES          = "EPDM_VAR_CHANGES";
		internal const string SP_EPDM_SU				= "SP_EPDM_SU";
        internal const string SP_FILE_EXPORT            = "SP_FILE_EXPORT";
        internal const string DB_LOG                    = "DB_LOG";
		internal const string DB_ACTION					= "DB_ACTION";
		internal const string DB_TRANSLATION		 	= "DB_TRANSLATION";
		internal const string SP_LANGUAGE_BOM		 	= "SP_LANGUAGE_BOM";
		internal const string SP_LANGUAGE_GENERAL_TABLE = "SP_LANGUAGE_GENERAL_TABLE";
		internal const string SP_LANGUAGE_SWX_TABLES    = "SP_LANGUAGE_SWX_TABLES";
        internal const string SP_SWX_MACROSTARTER       = "SP_SWX_MACROSTARTER";
        /// <summary>
        /// SP_GENERATOR is a prefix of six other values in this struct, from
        /// SP_GENERATOR_SATELITEDOCS to SP_GENERATOR_SPECPATH. StartsWith(SP_GENERATOR) is
        /// therefore true for seven modules.
        /// </summary>
        internal const string SP_GENERATOR              = "SP_GENERATOR";
        internal const string SP_GENERATOR_SATELITEDOCS = "SP_GENERATOR_SATELITEDOCS";
        internal const string SP_GENERATOR_CHANGE_STATE	= "SP_GENERATOR_CHANGE_STATE";
		internal const string SHOW_START_GENERATOR	    = "SHOW_START_GENERATOR";
        internal const string SWX_SHOW_MISSING_REFS     = "SWX_SHOW_MISSING_REFS";
        internal const string SWX_PRINT                 = "SWX_PRINT";
        internal const string SWX_PRINT_BATCH           = "SWX_PRINT_BATCH";
        internal const string EPDM_BATCH                = "EPDM_BATCH";
        internal const string EXCEL_TO_SQLDB_IMPORT		= "EXCEL_TO_SQLDB_IMPORT";
        internal const string TEXTGENERATOR				= "TEXTGENERATOR";
        internal const string MODIFIED_RELEASE          = "MODIFIED_RELEASE";
        internal const string ABWICKLUNGS_EXPORT        = "ABWICKLUNGS_EXPORT";
        internal const string NEUTRALFORMATE_SPEC_EXPORT = "NEUTRALFORMATE_SPEC_EXPORT";
        internal const string ME10_TO_PDF_EXPORT        = "ME10_TO_PDF_EXPORT";
        internal const string DOCU_SPEC_EXPORT          = "DOCU_SPEC_EXPORT";
        internal const string SP_MULTILINE_TEXT         = "SP_MULTILINE_TEXT";
        internal const string SP_STATE_CONTROL          = "SP_STATE_CONTROL";
        internal const string SP_STATE_CONTROL_HISTORIE = "SP_STATE_CONTROL_HISTORIE";
        internal const string SP_STATE_CONTROL_CHANGE_PARENTS = "SP_STATE_CONTROL_CHANGE_PARENTS";
        internal const string SP_DATA_COLLECTOR         = "SP_DATA_COLLECTOR";
        internal const string SP_GENERATOR_ZIP          = "SP_GENERATOR_ZIP";
        internal const string SP_GENERATOR_BOM_TO_CSV   = "SP_GENERATOR_BOM_TO_CSV";
        internal const string SP_MULTIPLE_CLASSIFIKATION = "SP_MULTIPLE_CLASSIFIKATION";
        internal const string SP_GENERATOR_TO_DB        = "SP_GENERATOR_TO_DB";
        internal const string SP_CLASSIFICATION_RT      = "SP_CLASSIFICATION_RT";
        internal const string SP_GENERATOR_SPECPATH     = "SP_GENERATOR_SPECPATH";
	}

    /// <summary>
    /// Values that repeat their constant's name are mixed here with many that do not, such as
    /// DokumentArt, OPT_ALL_CONFIGS_YN and the database entries further down. Take the value, not
    /// the constant name, as the compared text.
    /// </summary>
    internal struct SpOptNamen
	{
        /// <summary>
        /// LOCATION has the same value, Location, as SpOptTables.LOCATION, so the two cannot be
        /// told apart once reduced to a string.
        /// </summary>
        internal const string LOCATION                  = "Location";
        internal const string IS_CURRENT_LOCATION		= "IS_CURRENT_LOCATION";	// Property Checkbox: Yes
        internal const string STATENRELEVANT            = "StateRelevant";           
        internal const string DESTINATION_STATE			= "DestinationState";		// Property Box: Zielstatus
        internal const string STATE_FROM                = "StateFrom";              // Property Box: Quellen Status
        internal const string DEST_PARENT_STATE			= "DestParentState";		// Property Box: Ziel ParentStatus
        internal const string CHILD_STATE				= "ChildState";				// Property Box: ChildStatus
		internal const string PROPNAME					= "PropName";				// EnumProperty: Word in EPDM interner Name
		internal const string PROPNAMEDB				= "PropNameDB";
		internal const string PROPVALUEDB				= "PropValueDB";
		internal const string FIELDNAME					= "FieldName";
        /// <summary>
        /// The value is DocArt, shorter than the constant name DokumentArt.
        /// </summary>
        internal const string DokumentArt               = "DocArt";
		/// <summary>
		/// PropName is the start of PropNameDB and PropNameBP, and PropValue the start of
		/// PropValueDB. A StartsWith(PropName) test matches all three name keys, and only exact
		/// equality separates them.
		/// </summary>
		internal const string PROPNAMEBP				= "PropNameBP";
        internal const string PROPVALUE                 = "PropValue";
		internal const string PATH_PART					= "PathPart"; 				// Value
        internal const string VARPART                   = "VarPart";
        internal const string NOTE_NAME                 = "NoteName";
        internal const string NOTE_TEMPLATE             = "NoteTemplate";
        internal const string NOTE_SCALEFACTOR          = "NoteScaleFactor";
        internal const string NOTE_LAYER                = "NoteLayer";
        internal const string NOTE_POS_DIFF_X_TO_BR     = "NotePosDiff_X_ToBR";
        internal const string NOTE_POS_DIFF_Y_TO_BR     = "NotePosDiff_Y_ToBR";
        internal const string OPTIONNAME                = "Optionname";
        internal const string OPTIONWERT                = "Optionwert";
        internal const string CONDITION                 = "CONDITION";
        internal const string FILENAMECOMPOSITION       = "FileNameComposition";
        internal const string AKTION                    = "Aktion";
        internal const string AKTIONCODE                = "AktionCode";
        internal const string AKTIONNAME                = "AktionName";
        internal const string TRIGGER                   = "Trigger";
		internal const string SwxDocProperty			= "SwxDocProperty";			// Property Box: SWX File Property

    // Start Parameter
        internal const string RUN_OPT                   = "RUN_OPT";                // App Key
		internal const string STATUS					= "Status";
        internal const string STATE_NAME                = "StateName";
        internal const string STATE_DESCRIPTION         = "StateDescription";
        internal const string SILENT_EXPORT				= "SILENT_EXPORT";
        internal const string EXPORT_NOTE_NAME			= "EXPORT_NOTE_NAME";
        internal const string EXPORT_LOCATION2			= "EXPORT_LOCATION2";
        internal const string OPTION                    = "Option";
        /// <summary>
        /// The value has no underscores, OPTALLCONFIGSYN, although the constant name has them.
        /// </summary>
        internal const string OPT_ALL_CONFIGS_YN		= "OPTALLCONFIGSYN";		//yes no
        internal const string OPT_IF_NOT_FOUND          = "OPT_IF_NOT_FOUND";
        /// <summary>
        /// Every suffixed variant begins with Optionname or Optionwert, the values of OPTIONNAME
        /// and OPTIONWERT above. A prefix test with those base values matches the YN, SD and VN
        /// forms as well.
        /// </summary>
        internal const string OPTIONNAMEYN              = "OptionnameYN";
        internal const string OPTIONWERTYN				= "OptionwertYN";
        internal const string OPTIONNAMESD              = "OptionnameSD";
        internal const string OPTIONWERTSD              = "OptionwertSD";
        internal const string OPTIONNAMEVN              = "OptionnameVN";
        internal const string PATH                      = "Path";
        internal const string RECURSIVE                 = "RECURSIVE";
        internal const string MASTERLANG                = "MasterLang";
        internal const string USERNAME                  = "Username";
        internal const string GROUPNAME                 = "Groupname";
        /// <summary>
        /// The value is the singular ShowMessage and equals SpAddInMgrServer.SHOW_MESSAGE.
        /// </summary>
        internal const string SHOW_MESSAGES             = "ShowMessage";

        internal const string DESCRIPTION				= "Description";

        internal const string TABLENAME					= "TableName";
        /// <summary>
        /// Variablename is the start of Variablename2 and of the From, To and Text forms below,
        /// just as VariableValue starts VariableValueFrom and VariableValueTo. Only exact equality
        /// distinguishes them.
        /// </summary>
        internal const string VARIABLENAME				= "Variablename";
        internal const string VARIABLENAME2				= "Variablename2";
        internal const string VARIABLE_TO_CHECK			= "VariableToCheck";
        internal const string VARIABLENAME_FROM			= "VariablenameFrom";
        internal const string VARIABLENAME_TO			= "VariablenameTo";
        internal const string VARIABLENAME_TEXT			= "VariablenameText";
        internal const string VAR_ALIASNAME				= "Aliasname";
        internal const string VARIABLEVAL				= "VariableValue";
        internal const string VARIABLEVAL_FROM			= "VariableValueFrom";
        internal const string VARIABLEVAL_TO			= "VariableValueTo";
        internal const string SEARCH_IN                 = "SearchIn";
		internal const string SEARCH_VALUE				= "SearchValue";
		internal const string SEARCH_NOT_VALUE			= "SearchNotValue";
        internal const string DEFAULTVAL				= "DefaultValue";
		internal const string CheckOut					= "CheckOut";
		internal const string DefaultConfiguration      = "DefaultConfiguration";   //,ComponentDocument.get_ShowedConfiguration
		internal const string Comment					= "Comment";
		internal const string ReferenceNewestVers       = "ReferenceNewestVers";
        internal const string ActionCounter				= "ActionCounter";
        internal const string FileCounter				= "FileCounter";
		internal const string FolderCard				= "FolderCard";
		internal const string FolderRecursive		    = "FolderRecursive";
		internal const string FORMAT					= "Format";
		internal const string IsFormula					= "IsFormula";
		internal const string FormulaMaxLen				= "FormulaMaxLen";
        internal const string IfNotConditions           = "IfNotConditions";        // Conditions (if not)
		internal const string VORLAGEFORMEL             = "VorlageFormel";          // VariablenName in VariablenTabelle

		internal const string FOLDER                    = "Folder";
        internal const string QUELLE                    = "Quelle";
        /// <summary>
        /// QUELLE_WEB_DB keeps its upper-case name with underscores, while QUELLE_DB is stored as
        /// QuelleDB and QUELLE as Quelle. So the three do not share one spelling scheme, even
        /// though their constant names do.
        /// </summary>
        internal const string QUELLE_WEB_DB             = "QUELLE_WEB_DB";
        internal const string QUELLE_DB                 = "QuelleDB";
        internal const string WEB_URL                   = "WEB_URL";
        /// <summary>
        /// The value is DB_Connection, which shares only the DB_ part with the constant name.
        /// </summary>
        internal const string DB_PROPNAME               = "DB_Connection";
        /// <summary>
        /// The eight connection entries from ODBC_NAME to PASSWORT store Zug1 to Zug8, each exactly
        /// once. The declaration order is not the numeric order: ODBC_NAME comes first with Zug3,
        /// and DB_User and PASSWORT, holding Zug1 and Zug2, come last. To find the entry for a
        /// stored value, match the value instead of counting lines.
        /// </summary>
        internal const string ODBC_NAME                 = "Zug3";
        internal const string DB_NAME                   = "Zug4";
        internal const string DB_TYPE                   = "Zug5";
        internal const string DB_SERVER                 = "Zug6";
        internal const string PORT                      = "Zug7";
        internal const string DB_OWNER                  = "Zug8";
        internal const string DB_User                   = "Zug1";
        internal const string PASSWORT                  = "Zug2";
        
        internal const string PRINTFORMAT				= "PrintFormat";
        internal const string PRINTERS					= "Printers";
        internal const string PRINTER_DEFAULT			= "PrinterDefault";
        internal const string PRINTCODE					= "PrintCode";
        
        internal const string PARAMETER					= "Parameter";

        /// <summary>
        /// ToolTip is also the value of SpOptTables.TOOLTIP.
        /// </summary>
        internal const string TOOLTIP					= "ToolTip";
        internal const string SEPARATOR                 = "Separator";
        
        internal const string MACRO_PATH				= "MacroPath";
        internal const string MACRO_MODUL				= "MacroModul";
        internal const string MACRO_START				= "MacroStart";			    
	}
    /// <summary>
    /// Most values repeat the constant's name. Exactly four do not: VarListsMultiSettings and
    /// VarListsMultiSettingsCatalogs (VarListsMC and VarListsMCCatalogs), SpecialNFExportSettings,
    /// stored with a File suffix, and ME10ExportSettings, stored with a DB suffix.
    /// </summary>
    internal struct SpOptNamenCfgDS
    {
        internal const string LanguageSettings              = "LanguageSettings";
        /// <summary>
        /// Each Changed value is its base value plus Changed, as with LanguageSettings and
        /// LanguageSettingsChanged. StartsWith(LanguageSettings) matches both.
        /// </summary>
        internal const string LanguageSettingsChanged       = "LanguageSettingsChanged";
        internal const string DBSettings                    = "DBSettings";
        internal const string DBSettingsChanged             = "DBSettingsChanged";
        internal const string WebDBSettings                 = "WebDBSettings";
        internal const string WebDBSettingsChanged          = "WebDBSettingsChanged";
        internal const string VarListsSettings              = "VarListsSettings";
        internal const string VarListsRTSettings            = "VarListsRTSettings";
        internal const string VarListsMultiSettings         = "VarListsMC";
        internal const string VarListsMultiSettingsCatalogs = "VarListsMCCatalogs";
        internal const string SpecialNFExportSettings        = "SpecialNFExportSettingsFile";
        internal const string SpecDocuExportSettings        = "SpecDocuExportSettings";
        internal const string FileNamesSettings             = "FileNamesSettings";
        internal const string FlatPatternExportSettings     = "FlatPatternExportSettings";
        internal const string SWXMakroStartSettings         = "SWXMakroStartSettings";
        internal const string GeneratorSettings             = "GeneratorSettings";
        internal const string ME10ExportSettings            = "ME10ExportSettingsDB";
        internal const string MultiLineTxtSettings          = "MultiLineTxtSettings";
        internal const string SerialNumberSettings          = "SerialNumberSettings";
        internal const string StateChangingSettings         = "StateChangingSettings";
        internal const string SwxPrintSettings              = "SwxPrintSettings";
        internal const string SwxPrintLocationsSettings     = "SwxPrintLocationsSettings";
        internal const string VarTransSettings              = "VarTransSettings";
        internal const string VarCacheSettings              = "VarCacheSettings";
        internal const string VarHandlingSettings           = "VarHandlingSettings";
        internal const string EPDMBatchServerSettings       = "EPDMBatchServerSettings";
        internal const string ExportDataCollectionSettings  = "ExportDataCollectionSettings";
    }

    /// <summary>
    /// Many values here equal those in SpOptNamenCfgDS, such as VarCacheSettings, LanguageSettings
    /// and GeneratorSettings. For other areas the File suffix appears in one struct's value but not
    /// the other's, for example SpecDocuExportSettings versus SpecDocuExportSettingsFile. So
    /// neither struct can be derived from the other by adding or removing a suffix; read each
    /// value.
    /// </summary>
    internal struct SpOptNamenCfgFiles
    {
        internal const string VarCacheSettingsFile              = "VarCacheSettings";
        internal const string FlatPatternExportSettingsFile     = "FlatPatternExportSettings";
        internal const string SpecialNFExportSettingsFile       = "SpecialNFExportSettings";
        internal const string ExportDataCollectionSettingsFile  = "ExportDataCollectionSettings";
        internal const string SpecDocuExportSettingsFile        = "SpecDocuExportSettingsFile";
        internal const string LanguageSettingsFile              = "LanguageSettings";
        internal const string VarTransSettingsFile              = "VarTransSettings";
        internal const string VarListsSettingsFile              = "VarListsSettings";
        internal const string VarListsRTSettingsFile            = "VarListsRTSettings";
        internal const string VarListsMultiSettingsFile         = "VarListsMC";
        internal const string VarListsMultiSettingsCatalogsFile = "VarListsMCCatalogs";
        internal const string GeneratorSettingsFile             = "GeneratorSettings";
        internal const string SWXMacroStartSettingsFile         = "SWXMacroStartSettings";
        internal const string GeneratorOutDir                   = "GeneratorOutDir";
        internal const string ME10ExportSettingsFile            = "ME10ExportSettings";
        internal const string ME10ExportOutDir                  = "ME10ExportOutDir";
        internal const string SwxPrintSettingsFile              = "SwxPrintSettingsFile";
        internal const string SwxPrintLocationsSettingsFile     = "SwxPrintLocationsSettingsFile";
        /// <summary>
        /// EPDMBatchServerFile stores EPDMBatchServer, which is a prefix of
        /// EPDMBatchServerSettingsFile's value, so a StartsWith test with it matches both.
        /// </summary>
        internal const string EPDMRepairModuleFile              = "EPDMRepairModule";
        internal const string EPDMBatchServerFile               = "EPDMBatchServer";
        internal const string EPDMBatchServerSettingsFile       = "EPDMBatchServerSettingsFile";
        internal const string SerialNumberSettingsFile          = "SerialNumberSettingsFile";
        internal const string FileNamesSettingsFile             = "FileNamesSettings";
        internal const string VarHandlingSettingsFile           = "VarHandlingSettings";
        internal const string MultiLineTxtSettingsFile          = "MultiLineTxtSettingsFile";
        internal const string StateChangingSettingsFile         = "StateChangingSettingsFile";
        internal const string ListOfLists                       = "ListOfLists";
        internal const string CurrentLists                      = "CurrentLists";
    }

    /// <summary>
    /// These are key names only; no date or time format is fixed by them.
    /// </summary>
    internal struct SpOptNamenDateTime
    {
        internal const string LastExcelPropListChangeTime   = "LastExcelPropListChangeTime";
        internal const string LastExcelPropTransChangeTime  = "LastExcelPropTransChangeTime";
        internal const string LastRegisterDlls              = "LastRegisterDlls";
    }

    /// <summary>
    /// Every value in this struct repeats its constant's name in the same mixed case.
    /// </summary>
    internal struct SpOptNamenTranslation
    {
        internal const string AnnotationTranslation         = "AnnotationTranslation";
        internal const string GeneralTable      = "GeneralTable";
        internal const string SwxTable          = "SwxTable";           // Table with language columns (prefixed with l_) for Swx 
        internal const string BlockTranslation  = "BlockTranslation";

        internal const string DelJustSelfCreated    = "DelJustSelfCreated";
        internal const string EditDrawingTemplate   = "EditDrawingTemplate";
        internal const string MessageMissingDataset       = "MessageMissingDataset";
        internal const string MessageMissingLangTranslation = "MessageMissingLangTranslation";
        internal const string ShowFlyOutMenues      = "ShowFlyOutMenues";

    }

    /// <summary>
    /// Several values equal those of constants in other structs: LOCATION and TOOLTIP match
    /// SpOptNamen, VAR_HANDLING matches SpAddInMgrServer, and SATELITE_DOC1 and SATELITE_DOC2 match
    /// SpTaskGenerator. Equal strings compare equal whichever struct they came from.
    /// </summary>
    internal struct SpOptTables
    {
        internal const string CATALOG_NAMES             = "CATALOG_NAMES";

        internal const string LOCATION                  = "Location";              // Table with Locations
        internal const string EXPORT_DEFINITIONS        = "Export_Definitions";    // Table with export Locations (Parameter)
        internal const string PROPERTIES                = "Properties";		    	// Table with Properties
        internal const string PROPERTIESBP              = "PropertiesBP";		    	// Table with Properties Begin/Quit
        internal const string DB_SETTINGS               = "DB_Settings";
        internal const string WEB_DB_SETTINGS           = "Web_DB_Settings";
        internal const string VAR_HEADERS               = "Variables_Headers";     // Header from Table Translate
        internal const string VAR_All_CONFIGS           = "Variables_All_Configs";
        /// <summary>
        /// BackRelation contains Relation but does not start with it. Contains or EndsWith with
        /// Relation matches both values, while StartsWith(Relation) picks only RELATION.
        /// </summary>
        internal const string RELATION                  = "Relation";
        internal const string BACKRELATION              = "BackRelation";
        internal const string FILTER_VARIABLES          = "FilterVariables";
        internal const string LAYOUT                    = "Layout";
        internal const string HIDE_FIELDS               = "HIDE_FIELDS";
        internal const string BUTTONS                   = "Buttons";
        internal const string GROUP_LAYOUT              = "GroupLayout";
        internal const string MAIN_VARIABLES            = "MainVariables";

        /// <summary>
        /// The three GEN_DB_ values share the GeneratorDb prefix. NF_PATH_SPEC_RULES stores
        /// PathSpecRules, which carries no NF part.
        /// </summary>
        internal const string GEN_DB_OPTIONS            = "GeneratorDbOptions";
        internal const string GEN_DB_MAPPING            = "GeneratorDbMapping";
        internal const string GEN_DB_STATE_MAP          = "GeneratorDbStateMap";
        internal const string NF_PATH_SPEC_RULES        = "PathSpecRules";

        /// <summary>
        /// The satellite values use hyphens, and each Vars value begins with its document value.
        /// StartsWith(Satelite-Doc1) matches both Satelite-Doc1 and Satelite-Doc1-Vars, so only
        /// equality separates them.
        /// </summary>
        internal const string SATELITE_DOC1             = "Satelite-Doc1";
        internal const string SATELITE_DOC1_VARS        = "Satelite-Doc1-Vars";
        internal const string SATELITE_DOC2             = "Satelite-Doc2";
        internal const string SATELITE_DOC2_VARS        = "Satelite-Doc2-Vars";
        internal const string EDITABLE_FIELDS           = "Editable_Fields";
        internal const string CHANGE_VARIABLE           = "Change_Variable";
        internal const string RUN_MACRO                 = "RunMacro";
        internal const string CREATE_FILE               = "CreateFile";

        internal const string FORMULA_MAPPING           = "Formula_Mapping";
        internal const string SERIALNO_RULES            = "SERIALNO_RULES";
        internal const string SERIALNO_NUMBERS          = "SERIALNO_NUMBERS";
        internal const string SERIALNO_TRIGGER          = "SERIALNO_TRIGGER";

        internal const string STATES_RELEVANT           = "STATES_RELEVANT";
        internal const string STATES_FOR_LOG            = "STATES_FOR_LOG";
        internal const string STATES_FOR_PARENT_CHANGE  = "STATES_FOR_PARENT_CHANGE";

        internal const string EXCLUDE_PATHS             = "EXCLUDE_PATHS";         // Pfad Ausschluss Liste
        internal const string INCLUDE_PATHS             = "INCLUDE_PATHS";
        internal const string EXCLUDE_PATHS_NF          = "EXCLUDE_PATHS_NF";      // Pfad Ausschluss Liste Neutralformat
        /// <summary>
        /// INCLUDE_PATHS is a prefix of INCLUDE_PATHS_NF, as EXCLUDE_PATHS is of EXCLUDE_PATHS_NF,
        /// so prefix matching cannot separate the general list from the _NF list.
        /// </summary>
        internal const string INCLUDE_PATHS_NF          = "INCLUDE_PATHS_NF";

		internal const string EXCLUDE_REFERENCES	    = "EXCLUDE_REFERENCES";    // Pfad Name Liste
		internal const string SKIP_VARIABLES			= "SKIP_VARIABLES";			// Ausgeschlossene Variablen
		internal const string MANDATORY_VARIABLES   	= "MANDATORY_VARIABLES";	// Mussfelder
		internal const string GEOMETRY_DESCRIPTION  	= "GEOMETRY_DESCRIPTION";	// als Geometry Bez
		internal const string ALLOWED_STATE 			= "ALLOWED_STATE";			// Erlaubte Status
        internal const string INCLUDE_VARIABLES         = "INCLUDE_VARIABLES";      // Include Variables

		internal const string VAR_HANDLING              = "VAR_HANDLING";          // handling of empty variables
        internal const string FILE_HANDLING				= "FILE_HANDLING";
        internal const string FILE_OPTIONS				= "FILE_OPTIONS";

		internal const string OPTIONS					= "OPTIONS";               // Options

		internal const string FILE_NAMES                = "FILE_NAMES";            // Dateinamens Liste

        internal const string LANG_TABLE                = "Languages";
        internal const string SWX_LAYER_TABLE           = "SWX_Layer";
        internal const string SWX_LAYER_OPTIONS         = "SWX_Layer_Options";
        internal const string SWX_Translations          = "Translations";
        /// <summary>
        /// lang_variables is the only all-lower-case value in this struct, so a case-sensitive
        /// comparison needs exactly that casing.
        /// </summary>
        internal const string LANG_VARS_TABLE           = "lang_variables";
        internal const string MESSAGE_GROUP_TABLE       = "MessageGroup";
        internal const string MESSAGE_USER_TABLE        = "MessageUser";
        internal const string TABLE_HEAD_TRANS          = "BomHeadTrans";          // Translation of Table Kopf from BOM
        internal const string GENERATOR_OPTIONS         = "GENERATOR_OPTIONS";
        internal const string GENERATOR_SECTIONS        = "GENERATOR_SECTIONS";
        internal const string SWX_PRINT_OPTIONS         = "SWX_PRINT_OPTIONS";

		internal const string TOOLTIP					= "ToolTip";
        internal const string SP_CLASSIFIKATION_NAMES   = "SP_CLASSIFIKATION_NAMES";
        internal const string AUTO_VALUE                = "AutoValue";

        internal const string BSMODULES                 = "BSModules";

        internal const string VARIABLES                 = "Variables";
        internal const string SEARCH_VARIABLES          = "SearchVariables";
        internal const string SEARCH_VARIABLES2         = "SearchVariables2";

        internal const string VARIABLES_MAPPING         = "VariablesMapping";
        internal const string VARIABLE_VALUE_MAPPING    = "VariableValueMapping";

        /// <summary>
        /// PROPERTIES_BS_ACTIONS stores BS_Actions and PROPERTIES_BS_FR stores FileRename; neither
        /// value contains Properties.
        /// </summary>
        internal const string PROPERTIES_BS_ACTIONS     = "BS_Actions";
        internal const string PROPERTIES_BS_FR          = "FileRename";

        internal const string WINZUG                    = "WinZug";

        internal const string REPAIRACTION              = "RepairActions";
    
    }

    /// <summary>
    /// Each value drops its constant's SWX_ or SWX_PRINT_ prefix, so SWX_PRINT_COLOR is PRINT_COLOR
    /// and SWX_PRINT_ROTATE is ROTATE. SWX_PRINT_USE_PAGESETUP is the only mixed-case value,
    /// UsePageSetup.
    /// </summary>
    internal struct SpSwxPrint
    {
        internal const string SWX_PRINT_COLOR           = "PRINT_COLOR";
        /// <summary>
        /// EXCLUDE_SHEETS differs from SpGenerator.SwxOptions.PDF_EXCLUDE_SHEETS and from
        /// SpGenerator.SWX_GENERATOR_EXCLUDE_SHEETS, so these are three separate sheet-list keys.
        /// </summary>
        internal const string SWX_EXCLUDE_SHEETS        = "EXCLUDE_SHEETS";
        internal const string SWX_PRINT_SCALE_TO_EXIST  = "SCALE_TO_EXIST";    // (boolean)
        internal const string SWX_PRINT_USE_PAGESETUP   = "UsePageSetup"; 
        internal const string SWX_PRINT_SCALE_TO_FIT    = "SCALE_TO_FIT";      // (boolean) nur wenn nicht, SCALE_TO_EXIST gesetzt
        internal const string SWX_PRINT_HIGH_QUALITY    = "HIGH_QUALITY";      // (boolean)
        internal const string SWX_PRINT_ROTATE          = "ROTATE";            // (boolean)
    }

    /// <summary>
    /// Most Var_ constants store their name without the Var_ prefix, for example Var_LaunchUser as
    /// LaunchUser. The status, mail and wait constants below follow their own spellings.
    /// </summary>
    internal struct SpTaskGenerator
    {
		// EPDM variables
		internal const string Var_VaultRootPathInit     = "VaultRootPathInit";
		internal const string Var_TaskMenteEntry        = "TaskMenteEntry";
		internal const string Var_SpTaskGenCodes        = "SpTaskGenCodes";
		internal const string Var_SpTaskGenCode         = "SpTaskGenCode";
		internal const string Var_SpTaskResult          = "SpTaskResult";
		internal const string Var_SpTaskPreResult       = "SpTaskPreResult";
		internal const string Var_SpTaskFileVersions    = "SpTaskFileVersions";
		internal const string Var_SpTaskOutputStr       = "SpTaskOutputStr";
		internal const string Var_SpTaskResultStr       = "SpTaskResultStr";
		/// <summary>
		/// Var_SpTaskStartPath and Var_SpTaskOutPathFromUser keep the Var_ prefix in their values,
		/// unlike the other Var_ constants here, so the stored text for these two begins with Var_.
		/// </summary>
		internal const string Var_SpTaskStartPath       = "Var_SpTaskStartPath";
		internal const string Var_SpTaskOutPathFromUser = "Var_SpTaskOutPathFromUser";
		internal const string Var_SpTaskResultMessage   = "SpTaskResultMessage";
		internal const string Var_SpTaskOutputPath      = "SpTaskOutputPath";
		internal const string Var_LaunchUser            = "LaunchUser";
		internal const string Var_SpTaskPathSelection   = "SpTaskPathSelection";
		internal const string Var_PrintLocation         = "PrintLocation";

		/// <summary>
		/// The two export status keys read their codes differently. 0 means started for
		/// SP_EXPORT_STATUS but not relevant for SP_EXPORT2_STATUS, and 2 means just refs for the
		/// first but failed for the second, so a code has to be read together with its key.
		/// </summary>
		internal const string SP_EXPORT_STATUS			= "SP_EXPORT_STATUS";		// state: 0: started, 1: okay, 2: just refs, 3: not okay
		internal const string SP_EXPORT2_STATUS			= "SP_EXPORT2_STATUS";		// state: 0: not relevant, 1: okay, 2: failed

		/// <summary>
		/// The RUN_STATUS values drop the SP_ prefix, as do the FILERENAME and VARHANDLING
		/// run-status values further down.
		/// </summary>
		internal const string SP_EXPORT_RUN_STATUS		= "EXPORT_RUN_STATUS";		// state: 0: not relevant, 1: okay, 2: failed
		internal const string SP_EXPORT2_RUN_STATUS		= "EXPORT2_RUN_STATUS";		// state: 0: not relevant, 1: okay, 2: failed

		internal const string SP_SWX_START_ACTION		= "SP_SWX_START_ACTION";
		internal const string SP_DIALOG_MESSAGE			= "SP_DIALOG_MESSAGE";		// state
		internal const string SP_EXPORT_MESSAGE			= "SP_EXPORT_MESSAGE";		// state

		internal const string CancelTaskByDuration		= "CancelTaskByDuration";
        /// <summary>
        /// The Flag_ constants store their names without Flag_, so Flag_SendMailByFailed is
        /// SendMailByFailed. SendMailUserByFailed below is a separate key whose value differs from
        /// that flag's.
        /// </summary>
        internal const string Flag_SendMailByFailed		= "SendMailByFailed";
        internal const string Flag_SendMailBySuccess	= "SendMailBySuccess";
        internal const string Flag_SendMailByDuration	= "SendMailByDuration";
        internal const string Flag_SendMailByTaskLaunchErr = "SendMailByTaskLaunchErr";

		/// <summary>
		/// SendMailUser is a prefix of SendMailUser2 and SendMailUserByFailed, so only exact
		/// equality separates the three.
		/// </summary>
		internal const string SendMailUser				= "SendMailUser";
		internal const string SendMailUser2				= "SendMailUser2";
		internal const string SendMailGroup				= "SendMailGroup";
		internal const string SendMailUserByFailed		= "SendMailUserByFailed";

		internal const string Flag_StartSwxOnlySession	= "StartSwxOnlySession";
        internal const string Flag_ShowTaskRunningMsg	= "ShowTaskRunningMsg";
        internal const string Wait_MinutesBeforeReStartSwx = "Wait_MinutesBeforeReStartSwx";
        /// <summary>
        /// The value keeps Win7_ and ends with the full value of WaitForSwxConnect, so
        /// EndsWith(WaitForSwxConnect) matches both keys.
        /// </summary>
        internal const string Win7_WaitForSwxConnect    = "Win7_WaitForSwxConnect";
        internal const string WaitForSwxConnect         = "WaitForSwxConnect";

        /// <summary>
        /// This constant and the two after it store long readable names rather than their constant
        /// names.
        /// </summary>
        internal const string STATE_FOR_PREVIOUS_DOCS   = "StateForPreviousDocuments";
        internal const string COMMENT_FOR_CHANGE_STATE  = "CommentForChangeOfState";
        internal const string VAR_FOR_SEARCH_PREVIOUS_DOCS = "VariablesForSearchPreviousDocuments";

        /// <summary>
        /// These two values equal SpOptTables.SATELITE_DOC1 and SATELITE_DOC2, so either struct's
        /// constant yields the identical string.
        /// </summary>
        internal const string SATELITE_DOC1 = "Satelite-Doc1";
        internal const string SATELITE_DOC2 = "Satelite-Doc2";

		internal const string SP_FILERENAME_RUN_STATUS = "FILERENAME_RUN_STATUS";
		internal const string SP_VARHANDLING_RUN_STATUS = "VARHANDLING_RUN_STATUS";

        internal const string TaskUser = "TaskUser";
        internal const string TaskPwd  = "TaskPwd";

    }
    /// <summary>
    /// Each Var_ constant here has the same value as the like-named constant in SpTaskGenerator, so
    /// naming a variable through either struct gives identical text. MACRO_STARTER_ACTION is the
    /// one member found only here.
    /// </summary>
    internal struct SpTaskSWX_MacrosStarter
    {
        internal const string MACRO_STARTER_ACTION  = "MACRO_STARTER_ACTION";

        // EPDM variables
		internal const string Var_TaskMenteEntry	= "TaskMenteEntry";
		internal const string Var_SpTaskPreResult	= "SpTaskPreResult";
		internal const string Var_SpTaskGenCodes	= "SpTaskGenCodes";
		internal const string Var_SpTaskGenCode		= "SpTaskGenCode";
		internal const string Var_SpTaskResult		= "SpTaskResult";
		internal const string Var_LaunchUser		= "LaunchUser";
		internal const string Var_SpTaskResultMessage = "SpTaskResultMessage";
    }

    /// <summary>
    /// ProductName and SpAddInMgr hold the same string, which is also the value of
    /// DictionaryNames.DictAdmin.
    /// </summary>
    internal struct SpTools
    {
		internal const string ProductName		= "SpAddInMgr";

        internal const string SpAddInMgr		= "SpAddInMgr";
        internal const string SpEpdmTools		= "SpEpdmTools";
        internal const string SpSwxTools		= "SpSwxTools";
    }
    /// <summary>
    /// No member sets a value, so they are numbered from 0 in declaration order: None is 0, Direct
    /// 1, Dlg 2, DlgIf 3 and DirectAll 4. default(eTranslationType) is therefore
    /// eTranslationTypeNone, and inserting or reordering members shifts the numbers of every member
    /// after the change.
    /// </summary>
    internal enum eTranslationType
    {
		eTranslationTypeNone,
        eTranslationTypeDirect,
        eTranslationTypeDlg,
		eTranslationTypeDlgIf,
		eTranslationTypeDirectAll
    }
}

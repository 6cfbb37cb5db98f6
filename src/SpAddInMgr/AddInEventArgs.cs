namespace SpAddInMgr
{
    using System;
    using EPDM.Interop.epdm;

    /// <summary>
    /// Event arguments for AddIn events
    /// </summary>
    [Serializable]
    public class AddInEventArgs : EventArgs
    {
        /// <summary>
        /// Message send from event
        /// </summary>
        public readonly String Message;
        /// <summary>
        /// Flag indicating if event was erroneous
        /// </summary>
        public readonly Boolean isError;

        /// <summary>
        /// Constructor for AddInEventArgs class
        /// </summary>
        /// <param name="message"> Message send from event</param>
        /// <param name="isError">Flag indicating if event was erroneous</param>
        public AddInEventArgs(String message, Boolean isError)
        {
            // Both fields are readonly, so a handler sees the message and error flag exactly as
            // the event raised them.
            Message = message;
            this.isError = isError;
        }



    }




    /// <summary>
    /// Information define AddIn commands AddIn is registered to
    /// </summary>
    [Serializable]
    public class AddInCmdInfo
    {
        /// <summary>
        /// Command types
        /// </summary>
        [Flags]
        public enum CmdTypes
        {
            /// <summary>
            /// Hook type command
            /// </summary>
            Hook = 0x1,
            /// <summary>
            /// Menu type command
            /// </summary>
            Menu = 0x2,
            /// <summary>
            /// Task type command
            /// </summary>
            Task = 0x4,
            /// <summary>
            /// Register DLL type command
            /// </summary>
            RegisterDll = 0x8
        }
        /// <summary>
        /// This is number that uniquely identifies command
        /// This number is returned back to AddIn when user invokes command through menu, toolbar, task
        /// </summary>
        public int CmdID;
        /// <summary>
        /// Command types defined in AddInCmdInfo.CmdTypes
        /// </summary>
        public CmdTypes CmdType;
        /// <summary>
        /// Command text for menu and toolbar
        /// </summary>
        public string MenuString;
        /// <summary>
        /// Command flags for menu and toolbar EDM_...
        /// </summary>
        public int MenuFlags;
        /// <summary>
        /// Text on Status bar when user hovers over command item
        /// </summary>
        public string StatusBarHelp = "";
        /// <summary>
        /// Tooltip on toolbar item
        /// </summary>
        public string StatusBarToolTip = "";
        /// <summary>
        /// Toolbar button index
        /// </summary>
        public int ToolbarButtonIndex = -1;
        /// <summary>
        /// Toolbar image id
        /// </summary>
        public int ToolbarImageID;
        /// <summary>
        /// Registers specified command with specified text, imageid, etc.
        /// </summary>
        /// <param name="cmdID">This is number that uniquely identifies command
        /// This number is returned back to AddIn when user invokes command through menu, toolbar, task</param>
        /// <param name="cmdType">Command types defined in AddInCmdInfo.CmdTypes</param>
        /// <param name="menuString"> Command text for menu and toolbar</param>
        /// <param name="menuFlags">Command flags for menu and toolbar EDM_...</param>
        /// <param name="statusBarHelp">Text on Status bar when user hovers over command item</param>
        /// <param name="statusBarToolTip">Tooltip on toolbar item</param>
        /// <param name="toolBarButtonIndex">Toolbar button index</param>
        /// <param name="toolbarImageID">Toolbar image id</param>
        public AddInCmdInfo(int cmdID, CmdTypes cmdType, string menuString = "", int menuFlags = 0, string statusBarHelp = "", string statusBarToolTip = "", int toolBarButtonIndex = -1, int toolbarImageID = 0)
        {
            CmdID = cmdID;
            CmdType = cmdType;
            MenuString = menuString;
            MenuFlags = menuFlags;

            StatusBarHelp = statusBarHelp;
            StatusBarToolTip = statusBarToolTip;
            // The default of -1 is the same value the field initializer uses.
            ToolbarButtonIndex = toolBarButtonIndex;
            ToolbarImageID = toolbarImageID;
        }
    }
}

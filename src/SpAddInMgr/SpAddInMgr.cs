/*
 * Declares the contract an add-in offers a manager built on the EPDM interop API: handling vault
 * commands, reporting menu commands, supplying task setup, detail and configuration pages with
 * load and save calls, and giving its icon, name and version; a derived contract adds a message
 * event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SpAddInMgr
{
    public interface ISpAddInMgr
    {
        void OnCmd(ref EPDM.Interop.epdm.EdmCmd edmCmd, ref EPDM.Interop.epdm.EdmCmdData[] edmCmdData);

        /// <summary>
        /// Takes the menu command IDs already in use alongside the vault.
        /// </summary>
        List<AddInCmdInfo> GetAddInInfo(EPDM.Interop.epdm.IEdmVault5 edmVault5, List<int> usedMenuCmdIDs);
        string Name { get; }
        UserControl TaskSetupPage { get; }
        void LoadData(ref EPDM.Interop.epdm.EdmCmd edmCmd);
        void SaveData(ref EPDM.Interop.epdm.EdmCmd edmCmd);
        UserControl TaskDetailPage { get; }
        void LoadDataDetail(ref EPDM.Interop.epdm.EdmCmd edmCmd);
        /// <summary>
        /// An overload of SaveData that also receives the task menu commands by reference.
        /// </summary>
        void SaveData(ref EPDM.Interop.epdm.EdmCmd edmCmd, ref EPDM.Interop.epdm.EdmTaskMenuCmd[] edmTaskMenuCmd);
        UserControl AddInKonfigPage { get; }

        bool GetAddInInfos(out Bitmap icon, out string name, out Version version);
    }

    public interface ISpAddInMgrWithEvent : ISpAddInMgr
    {
        event EventHandler<AddInEventArgs> OnAddInMessage;
    }
}

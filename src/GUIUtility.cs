/*
 * Helpers that FrmMain uses. They build a .txt path from an .inp path, size the one visible column
 * of each note ListView, check or uncheck every item on request, and reset the form's fields and
 * lists. The two static flags are shared by all callers, and ToggleCheckBoxes does nothing until
 * UseColumnHeaderToggle is set true.
 */
using System.Windows.Forms;
using System.IO;

namespace LandaRa
{
    public static class GUIUtility
    {
        public static bool isInitialized { get; set; } = false;
        public static bool UseColumnHeaderToggle { get; set; } = false;

        /// <summary>
        /// Create text file name from selected inp file name, minus .inp extension, and add .txt
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>String representing text file name</returns>
        public static string GetTextFileNameFromInp(string fileName)
        {
            //create file name from inp_file_name
            string inp_filename_no_ext = Path.GetFileNameWithoutExtension(fileName);
            string inp_path = Path.GetDirectoryName(fileName);
            // The extension is replaced whatever it is. For example, "C:\jobs\deck.inp" gives
            // "C:\jobs\deck.txt".
            return Path.Combine(inp_path, inp_filename_no_ext + ".txt");
        }

        /// <summary>
        /// Create text file name from selected inp file URI path
        /// </summary>
        /// <param name="inpPath"></param>
        /// <returns>String representing text file name</returns>
        public static string GetTXTURIPathFromINPURIPath(string inpPath)
        {
            //create file name from inp_file_name_path
            return inpPath.Substring(0, inpPath.Length - ".inp".Length) + ".txt";
        }

        /// <summary>
        /// Sizes 17 lists. A note ListView added to the form must also be named here and in
        /// ClearForm to be sized and cleared.
        /// </summary>
        public static void InitializeAllListViewColumnHeaderWidths(FrmMain form)
        {
            GUIUtility.SetListViewColumnHeaderWidth(form.BridgeNoteBridgeConsistOfListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.BridgeNoteDrainageDataListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.BridgeNoteConstructionSequenceListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.BridgeNoteTrafficDataListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.BridgeNoteUtilitiesListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.BridgeNoteGeneralNotesListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.BridgeNoteDesignDataListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.BridgeNoteSummaryOfQuantitiesListView);

            GUIUtility.SetListViewColumnHeaderWidth(form.HydraulicNoteBridgeConsistOfListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.HydraulicNoteDrainageDataListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.HydraulicNoteConstructionSequenceListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.HydraulicNoteTrafficDataListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.HydraulicNoteUtilitiesListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.HydraulicNoteGeneralNotesListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.HydraulicNoteDesignDataListView);
            GUIUtility.SetListViewColumnHeaderWidth(form.HydraulicNoteDataTablesListView);

            GUIUtility.SetListViewColumnHeaderWidth(form.WallNoteWallTypeListView);
        }

        public static void SetListViewColumnHeaderWidth(ListView listView)
        {
            // Only the first column is resized, to the control's width less 5 pixels, so a
            // 300-pixel list gets a 295-pixel column. A list with no columns throws here.
            listView.Columns[0].Width = listView.Width - 5;
        }

        /// <summary>
        /// toggledOn is the caller's record of the list's state. It is flipped, and every item is
        /// set to the new value, so checks made by hand are overwritten.
        /// </summary>
        public static void ToggleCheckBoxes(ListView listView, ref bool toggledOn)
        {
            // With the flag off, neither the items nor toggledOn change.
            if (!UseColumnHeaderToggle) return;

            if (toggledOn == false)
            {
                toggledOn = true;

                for (int i = 0; i < listView.Items.Count; i++)
                {
                    listView.Items[i].Checked = true;
                }
            }
            else
            {
                toggledOn = false;

                for (int i = 0; i < listView.Items.Count; i++)
                {
                    listView.Items[i].Checked = false;
                }
            }
        }

        private static void ClearListView(ListView listview)
        {
            // Only the check marks are cleared; the items stay in the list.
            for (int i = 0; i < listview.Items.Count; i++)
            {
                listview.Items[i].Checked = false;
            }
        }

        public static void ClearForm(FrmMain form)
        {
            // The status text is blanked and the project tab is selected before the fields are
            // reset.
            Utility.StatusMessages.Message(form.StatusLabel, Utility.StatusMessages.Type.Info, "");
            form.tabControl1.SelectedTab = form.projectTab;

            //Clear Project Selection
            form.txtProject0.Text = "";
            form.txtProject1.Text = "";
            form.txtProject2.Text = "";

            // Index 0 needs the combo box to hold at least one item, or this throws.
            form.UnitOfMeasureComboBox.SelectedIndex = 0;

            ClearListView(form.BridgeNoteBridgeConsistOfListView);
            ClearListView(form.BridgeNoteDrainageDataListView);
            ClearListView(form.BridgeNoteConstructionSequenceListView);
            ClearListView(form.BridgeNoteTrafficDataListView);
            ClearListView(form.BridgeNoteUtilitiesListView);
            ClearListView(form.BridgeNoteDesignDataListView);
            ClearListView(form.BridgeNoteSummaryOfQuantitiesListView);
            ClearListView(form.BridgeNoteGeneralNotesListView);
            ClearListView(form.HydraulicNoteBridgeConsistOfListView);
            ClearListView(form.HydraulicNoteDrainageDataListView);
            ClearListView(form.HydraulicNoteConstructionSequenceListView);
            ClearListView(form.HydraulicNoteTrafficDataListView);
            ClearListView(form.HydraulicNoteUtilitiesListView);
            ClearListView(form.HydraulicNoteDesignDataListView);
            ClearListView(form.HydraulicNoteDataTablesListView);
            ClearListView(form.HydraulicNoteGeneralNotesListView);
            ClearListView(form.WallNoteWallTypeListView);
        }


    }
}

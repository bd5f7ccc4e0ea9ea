/*
 * Holds note rows split into bridge, hydraulic and wall lists, plus preview text lines and a
 * checked flag; the constructor starts every list empty and the flag false, so none is null after
 * construction.
 */
using System.Collections.Generic;

namespace LandaRa.Objects
{
    public class NoteData
    {
        public List<DataList> BridgeData { get; set; }
        public List<DataList> HydraulicData { get; set; }
        public List<DataList> WallData { get; set; }

        public List<string> notePreviewData { get; set; }

        public bool isChecked { get; set; }

        public NoteData()
        {
            BridgeData = new List<DataList>();
            HydraulicData = new List<DataList>();
            WallData = new List<DataList>();
            notePreviewData = new List<string>();

            isChecked = false;
        }
    }
}

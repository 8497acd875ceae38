/*
 * Holds the settings of a chart bound editor as serializable fields and rebuilds a live IBounds
 * editor from them. CreateForm picks the editor class by FormId and gives it the device, table or
 * resource manager it needs. It then pushes the stored values into the editor through
 * SetNewChartBounds.
 */
using System;
using System.Resources;

namespace cs_torviTo.ReportWindow
{
    [Serializable]
    public class SerializableChartBound
    {
        /// <summary>
        /// Selects the editor in CreateForm: 0 builds a ChangeChartBound, 1 an ObjectTextDialog, 2
        /// an ObjectEventDialog.
        /// </summary>
        public int FormId;
        public IdentifyDevice Device;
        public ResourceManager Res;

        public ReportDataSet.BoundsDataTable Table
        {
            get; set;
        }
        public double Interval
        {
            get;
            set;
        }
        public int DataSource
        {
            get;
            set;
        }
        public string NameValue
        {
            get;
            set;
        }
        public string Units
        {
            get;
            set;
        }
        public string BindText
        {
            get;
            set;
        }
        public bool Stairs
        {
            get;
            set;
        }
        

        public IBounds CreateForm()
        {
            switch (FormId)
            {
                case 0:
                    ChangeChartBound ccb = new ChangeChartBound(Device, Table, Res);
                   
                    ccb.SetNewChartBounds(Interval, DataSource, NameValue, Units, BindText, Stairs);
                    return ccb;
                case 1:
                    ObjectTextDialog otd = new ObjectTextDialog(Res);
                    otd.SetNewChartBounds(Interval, DataSource, NameValue, Units, BindText, Stairs);
                    return otd;
                case 2:
                    ObjectEventDialog oed = new ObjectEventDialog(Device, Res);
                    oed.SetNewChartBounds(Interval, DataSource, NameValue, Units, BindText, Stairs);
                    return oed;
                // Any other FormId, for example 5, yields a ChangeChartBound built from Device,
                // Table and Res, with none of the stored values applied.
                default:
                    return new ChangeChartBound(Device, Table, Res);
            }
        }
    }
}

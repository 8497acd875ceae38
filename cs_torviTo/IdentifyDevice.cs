using System;
using System.Collections.Generic;
using PMS;
using System.Data;

namespace cs_torviTo
{
	/// <summary>
	/// Ist die detailliertere Version von IdentifyDeviceWithData. Hierbei ist wirklich jede zu speichernde (und wieder herzustellende) Information enthalten.
	/// </summary>
	[Serializable]
	public class IdentifyDevice
	{
		public string Guid { get; set; }
		public TYPE_DEVICE DeviceType { get; set; }
		public string Locate { get; set; }
		public string TableName { get; set; }
		public DateTime From { get; set; }
		public DateTime To { get; set; }
		public string Sql { get; set; }
		public ChartTypes ChartType { get; set; }
		public DataSet Dataset { get; set; }
		public List<SeriesSetting> Series { get; set; }
		public List<string> YAxis { get; set; }
		public List<StructValues> Values { get; set; }
		public SelectedRadio SelectedRadio { get; set; }
		public List<IdentifyDevice> Devices { get; set; }
		public List<bool> ActiveSeries { get; set; }
		public bool ShowEvents { get; set; }
		public bool ShowAnnotations { get; set; }
		/// <summary>
		/// Welche profile id wird verwendet. -1 bedeutet, es wird keine verwendet. Dann wird der Graph ganz normal angezeigt.
		/// </summary>
		public int ProfileId { get; set; }
		/// <summary>
		/// Gibt an, ob für dieses Gerät Profile unterstützt werden.
		/// </summary>
		public bool SupportsProfiles { get; set; }
		/// <summary>
		/// Beliebiges Attribut, dass vom User eingegeben werden kann (muss allerdings nicht).
		/// Wird als Anzeigename verwendet, falls gesetzt.
		/// </summary>
		public string ReportMark { get; set; }
		/// <summary>
		/// Gibt an, ob die Grenzwerte SFE (von PQUBE) angezeigt werden sollen oder nicht.
		/// </summary>
		public bool ShowLimits { get; set; }

		public IdentifyDevice(string guid, TYPE_DEVICE deviceType, string locate)
		{
			Guid = guid;
			DeviceType = deviceType;
			Locate = locate;
			SelectedRadio = SelectedRadio.None;
			ShowEvents = true;
			ShowAnnotations = true;
			// -1 means no profile is used, and the graph is shown normally.
			ProfileId = -1;

			// SupportsProfiles is set to true only when DeviceTypeIsNotG2 returns false; otherwise
			// it keeps its default of false.
			if(!Utilities.DeviceTypeIsNotG2(deviceType))
			{
				SupportsProfiles = true;
			}
			ReportMark = "";
			ShowLimits = false;
		}

		public IdentifyDevice(string guid, TYPE_DEVICE deviceType, string locate, string tableName, DateTime from, DateTime to, string sql, ChartTypes chartType, DataSet dataSet, List<SeriesSetting> series, List<string> yAxis, List<StructValues> values, SelectedRadio selectedRadio, List<IdentifyDevice> devices, List<bool> activeSeries, bool showEvents, int profileId, bool showAnnotations, bool supportsProfiles, string reportMark, bool showLimits)
			:this(guid, deviceType, locate)
		{
			TableName = tableName;
			From = from;
			To = to;
			Sql = sql;
			ChartType = chartType;
			// DataSet.Copy duplicates schema and rows, so changing the copy's data leaves the
			// source untouched.
			Dataset = dataSet == null ? null : dataSet.Copy();

			// A null argument keeps the property null rather than empty, so null survives a copy.
			// Only the list is new, and the elements are taken over as they are.
			Series =  new List<SeriesSetting>();
			if (series == null)
				Series = null;
			else
				Series.AddRange(series.ToArray());

			YAxis = new List<string>();
			if (yAxis == null)
				YAxis = null;
			else
				YAxis.AddRange(yAxis.ToArray());

			Values = new List<StructValues>();
			if (values == null)
				Values = null;
			else
				Values.AddRange(values.ToArray());

			SelectedRadio = selectedRadio;

			// The nested IdentifyDevice entries are the same instances as in the source, not
			// copies of them.
			Devices = new List<IdentifyDevice>();
			if (devices == null)
				Devices = null;
			else
				Devices.AddRange(devices.ToArray());

			ActiveSeries = new List<bool>();
			if (activeSeries == null)
				ActiveSeries = null;
			else
				ActiveSeries.AddRange(activeSeries.ToArray());

			ShowEvents = showEvents;
			ProfileId = profileId;
			ShowAnnotations = showAnnotations;
			SupportsProfiles = supportsProfiles;
			// reportMark may be null; ToString treats null like an empty string.
			ReportMark = reportMark;
			ShowLimits = showLimits;
		}

		public IdentifyDevice DeepCopy()
		{
			// Goes through the full constructor, so the copy gets its own lists and its own
			// DataSet.
			IdentifyDevice newCopy = new IdentifyDevice(Guid, DeviceType, Locate, TableName, From, To, Sql, ChartType, Dataset, Series, YAxis, Values, SelectedRadio, Devices, ActiveSeries, ShowEvents, ProfileId, ShowAnnotations, SupportsProfiles, ReportMark, ShowLimits);

			return newCopy;
		}

		public override string ToString()
		{
			// With DeviceType "X" and Locate "Hall" this gives "X [Hall]". A non-empty ReportMark
			// replaces it completely.
			string prefix = DeviceType + " [" + Locate + "]";
			if(string.IsNullOrEmpty(ReportMark))
				return prefix;
			else
				return ReportMark;
		}
	}
}

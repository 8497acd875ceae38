/*
 * Declares the month or year selector modes, a handler signature for a date-selected event, and an
 * internal contract for a paged picker with value, bounds, shown range and page stepping.
 */
using System;

namespace Tools
{
	public enum DateSelectorMode {
		Months,
		Years
	}

	public delegate void
	DateTimeSelectedEventHandler(object sender,
		DateTimeSelectedEventArgs e);

	internal interface IDateSelectible {
		event DateTimeSelectedEventHandler
		DateTimeSelected;
		int Value {get;set;}
		DateTime DateTime {get;set;}

		DateTime Minimum {get;set;}
		DateTime Maximum {get;set;}

		int FirstShown {get;set;}
		int LastShown {get;set;}
		bool IsFirstPage {get;set;}
		bool IsLastPage {get;set;}

		void PreviousPage ();
		void NextPage ();
	}
}

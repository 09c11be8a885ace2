/*
 * Holds an appointment's start and end values, location and three recipient fields as plain
 * strings. Each property reads and writes its own field with no parsing, checks or defaults, so
 * every value stays null until set.
 */
namespace RenmeLia
{
	public class AppointmentDT
	{
		public string StartDateTime
		{
			get
			{
				return this._startDateTime;
			}
			set
			{
				this._startDateTime = value;
			}
		}

		public string EndDateTime
		{
			get
			{
				return this._endDateTime;
			}
			set
			{
				this._endDateTime = value;
			}
		}

		/// <summary>
		/// StareDate is the only accessor for _startDate.
		/// </summary>
		public string StareDate
		{
			get
			{
				return this._startDate;
			}
			set
			{
				this._startDate = value;
			}
		}

		public string EndDate
		{
			get
			{
				return this._endDate;
			}
			set
			{
				this._endDate = value;
			}
		}

		/// <summary>
		/// Date, time and combined date-time are stored separately, and setting one does not update
		/// the others.
		/// </summary>
		public string StartTime
		{
			get
			{
				return this._startTime;
			}
			set
			{
				this._startTime = value;
			}
		}

		public string EndTime
		{
			get
			{
				return this._endTime;
			}
			set
			{
				this._endTime = value;
			}
		}

		public string Location
		{
			get
			{
				return this._location;
			}
			set
			{
				this._location = value;
			}
		}

		public string EnterSendTo
		{
			get
			{
				return this._enterSendTo;
			}
			set
			{
				this._enterSendTo = value;
			}
		}

		public string EnterCopyTo
		{
			get
			{
				return this._enterCopyTo;
			}
			set
			{
				this._enterCopyTo = value;
			}
		}

		public string EnterBlindCopyTo
		{
			get
			{
				return this._enterBlindCopyTo;
			}
			set
			{
				this._enterBlindCopyTo = value;
			}
		}

		private string _startDateTime;

		private string _endDateTime;

		private string _startDate;

		private string _endDate;

		private string _startTime;

		private string _endTime;

		private string _location;

		private string _enterSendTo;

		private string _enterCopyTo;

		private string _enterBlindCopyTo;
	}
}

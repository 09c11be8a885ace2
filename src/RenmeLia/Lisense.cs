/*
 * Plain holder for one license record: product, plan, e-mail, machine id, serial number, dates,
 * signature, status and offline key. Each value is a string passed through a property with no
 * checks, parsing or defaults.
 */
namespace RenmeLia
{
	public class Lisense
	{
		private string _product;

		private string _plan;

		private string _emailId;

		private string _machineId;

		private string _serialNo;

		/// <summary>
		/// The start and expiry dates are kept as raw strings; no date format is enforced here.
		/// </summary>
		private string _startDate;

		private string _expireDate;

		private string _signature;

		private string _status;

		private string _offLineKey;

		public string Product
		{
			get
			{
				return _product;
			}
			set
			{
				_product = value;
			}
		}

		public string Plan
		{
			get
			{
				return _plan;
			}
			set
			{
				_plan = value;
			}
		}

		public string email_id
		{
			get
			{
				return _emailId;
			}
			set
			{
				_emailId = value;
			}
		}

		public string machine_id
		{
			get
			{
				return _machineId;
			}
			set
			{
				_machineId = value;
			}
		}

		public string serial_no
		{
			get
			{
				return _serialNo;
			}
			set
			{
				_serialNo = value;
			}
		}

		public string start_date
		{
			get
			{
				return _startDate;
			}
			set
			{
				_startDate = value;
			}
		}

		public string expire_date
		{
			get
			{
				return _expireDate;
			}
			set
			{
				_expireDate = value;
			}
		}

		public string signature
		{
			get
			{
				return _signature;
			}
			set
			{
				_signature = value;
			}
		}

		/// <summary>
		/// STATUS is free text; any meaning given to its values is decided outside this class.
		/// </summary>
		public string STATUS
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
			}
		}

		public string OffLineKey
		{
			get
			{
				return _offLineKey;
			}
			set
			{
				_offLineKey = value;
			}
		}
	}
}

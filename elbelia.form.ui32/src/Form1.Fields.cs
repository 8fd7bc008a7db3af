/*
 * Holds Form1's shared state: a nested row type for ordered products, one class logger, three lock
 * objects and a size limit shared by all instances, and compiled patterns for stripping tabs and
 * line breaks and for pulling digit IDs, names and mail-URN aliases out of text.
 */
using System;
using System.Management;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using elbelia.common;
using ralvoNor;
using ralvoNor.utils;
using Microsoft.CSharp.RuntimeBinder;
using NLog;
using RestSharp;

namespace elbelia.form.ui32
{
	public partial class Form1 : Form
	{
		private class orderproducttype
		{
			public int order_id { get; set; }

			public DateTime order_datetime { get; set; }

			public DateTime confirm_datetime { get; set; }

			public int seq { get; set; }

			public string product_name { get; set; }

			public int counts { get; set; }

			public DateTime activation_datetime { get; set; }

			public bool updatable { get; set; }

			public bool updated { get; set; }
		}

		private static Logger logger = LogManager.GetCurrentClassLogger();

		private static volatile object locker = new object();

		private static volatile object contractlocker = new object();

		private static volatile object orderlocker = new object();

		private static volatile int maxlinesize = 500;

		private static Regex unwantedRegex = new Regex("\\t|\\n|\\r");

		/// <summary>
		/// Group 1 is 10 or 11 digits before a hyphen, and greedy group 3 runs to the last "(", so
		/// "1234567890-Name (x)" yields "1234567890" and "Name ".
		/// </summary>
		private static Regex accoutCertificateRegex = new Regex("(\\d{10,11})(-)(.+)(\\()");

		/// <summary>
		/// Greedy group 1 takes text up to the last "(" that is followed by 10 or 11 digits and
		/// ")"; those digits are group 3.
		/// </summary>
		private static Regex customerRegex = new Regex("(.+)(\\()(\\d{10,11})(\\))");

		private static Regex aliasRegex = new Regex("(urn:mail:)([a-zA-Z0-9_\\-.]+)(@)([a-zA-Z0-9_\\-.@]+)");

		/// <summary>
		/// Group 2 is greedy and needs at least one character, so the last "pk" in the local part
		/// is matched, and never a leading one; the gb pattern works the same way.
		/// </summary>
		private static Regex aliaspkfinderRegex = new Regex("(urn:mail:)([a-zA-Z0-9_\\-.]+)(pk)([a-zA-Z0-9_\\-.]*)(@)([a-zA-Z0-9_\\-.@]+)");

		private static Regex aliasgbfinderRegex = new Regex("(urn:mail:)([a-zA-Z0-9_\\-.]+)(gb)([a-zA-Z0-9_\\-.]*)(@)([a-zA-Z0-9_\\-.@]+)");
	}
}

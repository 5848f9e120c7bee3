/*
 * Holds the values for one form fill as plain auto-properties: strings for the text fields and
 * booleans for the checkboxes. Functions reads them when it stamps the PDF template, so they must
 * be set before that call.
 */
namespace Template_Filler.Classes
{
    public class Data
    {
		public string Company { get; set; }
		/// <summary>
		/// Company and Owner are joined to build the output file name as well as filling their own
		/// form fields.
		/// </summary>
		public string Owner { get; set; }
		public string PartnerNo { get; set; }

		/// <summary>
		/// Each string is copied unchanged into its own named text field of the template.
		/// </summary>
		public string OldDistribution { get; set; }
		public string DistributionRegistration { get; set; }
		public string Contact { get; set; }
		public string StreetAndNo { get; set; }
		public string PostCodeCity { get; set; }
		public string Phone { get; set; }
		public string Fax { get; set; }
		public string CellPhone { get; set; }

		public string EMailAddress { get; set; }
		public string WebSite { get; set; }
		public string TaxVatId { get; set; }
		public string BankName { get; set; }
		public string Iban { get; set; }
		public string Bic { get; set; }
		public string DateAndCity { get; set; }
		public string StoreSize { get; set; }

		public string StoreOpeningHoursWeek { get; set; }
		public string StoreOpeningHoursWeekend { get; set; }
		public string StoreLocationOther { get; set; }

		/// <summary>
		/// The Yes/No pairs are independent booleans, and nothing here keeps them exclusive, so
		/// both boxes of a pair can end up ticked.
		/// </summary>
		public bool IsNewPartnerYes { get; set; }
		public bool IsNewPartnerNo { get; set; }
		public bool IsStoreSizeYes { get; set; }
		public bool IsStoreSizeNo { get; set; }
		public bool IsOpeningStoreWeek { get; set; }
		public bool IsOpeningStoreWeekend { get; set; }
		public bool IsLocationPedestrianArea { get; set; }
		public bool IsLocationIndustrialArea { get; set; }
		public bool IsLocationResidentalArea { get; set; }
		public bool IsLocationThroughArea { get; set; }
		public bool IsChannelDistribution { get; set; }
		public bool IsChannelDistributionStore { get; set; }
		public bool IsChannelDistributionOnline { get; set; }
		public bool IsChannelDistributionBusiness { get; set; }
		public bool IsChannelDistributionPromotion { get; set; }
		public bool IsChannelDistributionSalesService { get; set; }
		public bool IsLocationShopping { get; set; }
		public bool IsLocationOther { get; set; }

		/// <summary>
		/// A flag that is false leaves its checkbox untouched, not unticked.
		/// </summary>
		public bool IsTradeRegisterNo { get; set; }
		public bool IsTradeCertificate { get; set; }
	}
}

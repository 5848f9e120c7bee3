/*
 * Fills a fixed PDF form template with the values of one Data instance using iTextSharp, then
 * writes a flattened copy to the output folder. The constructor keeps the Data reference, and
 * OneAndOne reads it at call time. OneAndOne creates the output file, ticks a checkbox for each
 * true flag, copies every text property into its named field, flattens the form, closes the
 * stamper and reader, and shows a German confirmation message.
 */
using System.IO;
using System.Windows.Forms;
using iTextSharp.text.pdf;

namespace Template_Filler.Classes
{
	public class Functions
	{
		Data data;

		public Functions(Data data)
		{
			this.data = data;
		}

		public bool OneAndOne()
		{
			bool output = false;
			// The file name is the template name followed by Company+Owner, with invalid file name
			// characters replaced by underscores. For example, "A/B" + "X" gives "A/BX", which
			// splits into "A" and "BX" and becomes "A_BX". FileMode.Create overwrites any earlier
			// file with the same name.
			using (FileStream fs =
					new FileStream(@"C:\Template Filler\Output\11 P-Nummer Antrag Stammdaten Händler NEU Stand 09 2017" + string.Join("_", (data.Company + data.Owner).Split(Path.GetInvalidFileNameChars())) + ".pdf", FileMode.Create))
			{

				PdfReader pdfReader = new PdfReader(@"C:\Template Filler\ressoures\1&1\11 P-Nummer Antrag Stammdaten Händler NEU Stand 09 2017.pdf");
				PdfStamper pdfStamper = new PdfStamper(pdfReader, fs);
				// The keys passed to SetField are field names inside the template and must match
				// them character for character, spaces included.
				AcroFields acroFieldsList = pdfStamper.AcroFields;
				// Checkbox fields are written only when their flag is true. The string passed is
				// the value the checkbox gets.
				if (data.IsNewPartnerYes)
					acroFieldsList.SetField("Neupartner Ja", "Ja");
				if (data.IsNewPartnerNo)
					acroFieldsList.SetField("Neupartner Nein", "Ja");
				if (data.IsStoreSizeYes)
					acroFieldsList.SetField("Ladenlokal Ja 3", "Ja");
				if (data.IsStoreSizeNo)
					acroFieldsList.SetField("Ladenlokal Nein 3", "Ja");
				if (data.IsOpeningStoreWeek)
					acroFieldsList.SetField("Öffnungszeiten werktags 3", "Ja");
				if (data.IsOpeningStoreWeekend)
					acroFieldsList.SetField("Öffnungszeiten Wochenende 3", "Ja");
				if (data.IsLocationPedestrianArea)
					acroFieldsList.SetField("Lage Fußgängerzone 3", "Ja");
				if (data.IsLocationIndustrialArea)
					acroFieldsList.SetField("Lage Industriegebiet 3", "Ja");
				if (data.IsLocationResidentalArea)
					acroFieldsList.SetField("Lage Wohngebiet 3", "Ja");
				if (data.IsLocationThroughArea)
					acroFieldsList.SetField("Lage Durchgangsstraße 3", "Ja");
				if (data.IsChannelDistribution)
					acroFieldsList.SetField("Vertriebsweg Distribution 3", "Ja");
				if (data.IsChannelDistributionStore)
					acroFieldsList.SetField("Vertriebsweg Ladenlokal 3", "Yes");
				if (data.IsChannelDistributionOnline)
					acroFieldsList.SetField("Vertriebsweg Online-Vermarktung 3", "Ja");
				if (data.IsChannelDistributionBusiness)
					acroFieldsList.SetField("Vertriebsweg Geschäftskundenvermarkter 3", "Ja");
				if (data.IsChannelDistributionPromotion)
					acroFieldsList.SetField("Vertriebsweg Promotion 3", "Ja");
				if (data.IsChannelDistributionSalesService)
					acroFieldsList.SetField("Vertriebsweg Außendienst 3", "Ja");
				if (data.IsLocationShopping)
					acroFieldsList.SetField("Lage Einkaufszentrum 3", " ja");
				if (data.IsLocationOther)
					acroFieldsList.SetField("Lage Sosntiges 3", "Ja");
				if (data.IsTradeRegisterNo)
					acroFieldsList.SetField("Handelsregisterauszug", "Ja");
				if (data.IsTradeCertificate)
					acroFieldsList.SetField("Gewerbenachweis", "Ja");
				// Text fields are set unconditionally, whatever the flags say.
				acroFieldsList.SetField("Anmeldung bei Distribution", data.DistributionRegistration);
				acroFieldsList.SetField("Alte P-Nr", data.PartnerNo);
				acroFieldsList.SetField("Alte Distribution", data.OldDistribution);
				acroFieldsList.SetField("Firma", data.Company);
				acroFieldsList.SetField("Inhaber / Geschäftsführer", data.Owner);
				acroFieldsList.SetField("Ansprechpartner", data.Contact);
				acroFieldsList.SetField("Straße Hausnummer", data.StreetAndNo);
				acroFieldsList.SetField("PLZ Ort", data.PostCodeCity);
				acroFieldsList.SetField("Telefon", data.Phone);
				acroFieldsList.SetField("Fax", data.Fax);
				acroFieldsList.SetField("Mobil", data.CellPhone);
				acroFieldsList.SetField("E-Mail", data.EMailAddress);
				acroFieldsList.SetField("Homepage", data.WebSite);
				acroFieldsList.SetField("USt-ID / Str-Nr", data.TaxVatId);
				acroFieldsList.SetField("Kreditinstitut", data.BankName);
				acroFieldsList.SetField("Kontonummer / IBAN", data.Iban);
				acroFieldsList.SetField("Bankleitzahl / BIC", data.Bic);
				acroFieldsList.SetField("Datum, Ort", data.DateAndCity);
				acroFieldsList.SetField("Ladenlokal Größe 3", data.StoreSize);
				acroFieldsList.SetField("Öffnungszeiten werktags  Zeiten 3", data.StoreOpeningHoursWeek);
				acroFieldsList.SetField("Öffnungszeiten Wochenende Text 3", data.StoreOpeningHoursWeekend);
				acroFieldsList.SetField("Lage Sonstiges Text 3", data.StoreLocationOther);

				// This is reached only after every SetField call has returned. An exception thrown
				// earlier leaves the method without returning.
				output = true;

				// Flattening must be switched on before Close, which writes the output. It turns
				// the filled fields into fixed page content, so the result is no longer an
				// editable form.
				pdfStamper.FormFlattening = true;
				pdfStamper.Close();
				pdfReader.Close();
				// The message is shown while the output stream is still inside the using block. It
				// blocks until the user dismisses it.
				MessageBox.Show("Generierung der PDF:" +
					"\n\n11 P-Nummer Antrag Stammdaten Händler NEU Stand 09 2017.pdf\n\nwurde erfolgreich abgeschlossen" +
					"\n\nDie Pdf finden Sie unter C:/Template Filler");
			}
			return output;
		}
	}
}

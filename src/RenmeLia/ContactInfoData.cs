/*
 * Holds one contact's fields as a plain property bag with no logic of its own. Six properties are
 * lists of OLMEmailAddress and all the rest are strings. Nothing here validates, converts or links
 * one property to another, so any parsing of dates, numbers or flags falls to whoever fills or
 * reads an instance.
 */
using System.Collections.Generic;

namespace RenmeLia
{
    /// <summary>
    /// Every property is a public get/set auto-property with no initializer, so a new instance
    /// starts with every list and string null; readers must handle null for any field that was
    /// never assigned.
    /// </summary>
    public class ContactInfoData
    {
        /// <summary>
        /// All six list properties use the OLMEmailAddress element type, including those whose
        /// names mention IM addresses. A setter keeps the given list reference as is, so changes
        /// made through another holder of that list show up here.
        /// </summary>
        public List<OLMEmailAddress> OPFContactCopyDefaultEmailAddress { get; set; }

        public List<OLMEmailAddress> OPFContactCopyDefaultIMAddress { get; set; }

        public List<OLMEmailAddress> OPFContactCopyEmailAddressList { get; set; }

        public List<OLMEmailAddress> OPFContactCopyEmailAddressList1 { get; set; }

        public List<OLMEmailAddress> OPFContactCopyEmailAddressList2 { get; set; }

        public List<OLMEmailAddress> OPFContactCopyIMAddressList { get; set; }

        /// <summary>
        /// Date-like values such as these are kept as strings with no format enforced, so a caller
        /// wanting a date must parse the text and cope with null or unexpected input.
        /// </summary>
        public string OPFContactCopyDueDateTime { get; set; }

        public string OPFContactCopyStartDateTime { get; set; }

        public string OPFContactCopyAnniversary { get; set; }

        public string OPFContactCopyAssistantPhone { get; set; }

        public string OPFContactCopyAstrologySign { get; set; }

        public string OPFContactCopyBloodType { get; set; }

        public string OPFContactCopyBusinessFax { get; set; }

        public string OPFContactCopyBusinessHomePage { get; set; }

        public string OPFContactCopyBusinessPhone2 { get; set; }

        /// <summary>
        /// These permission and flag values are strings rather than bool, so checks must compare
        /// against whatever text was stored, and null means not set.
        /// </summary>
        public string OPFContactCanDelete { get; set; }

        public string OPFContactCanEdit { get; set; }

        /// <summary>
        /// Age is text as well; it has to be parsed before any arithmetic or comparison.
        /// </summary>
        public string OPFContactCopyAge { get; set; }

        public string OPFContactCopyBirthday { get; set; }

        public string OPFContactCopyBusinessCity { get; set; }

        public string OPFContactCopyBusinessCompany { get; set; }

        public string OPFContactCopyBusinessPhone { get; set; }

        public string OPFContactCopyCellPhone { get; set; }

        public string OPFContactCopyBusinessCountry { get; set; }

        public string OPFContactCopyBusinessDepartment { get; set; }

        public string OPFContactCopyBusinessOffice { get; set; }

        public string OPFContactCopyBusinessState { get; set; }

        public string OPFContactCopyBusinessStreetAddress { get; set; }

        public string OPFContactCopyBusinessTitle { get; set; }

        public string OPFContactCopyBusinessZip { get; set; }

        /// <summary>
        /// The image is held as a single string; this class neither states nor checks how that text
        /// encodes the image.
        /// </summary>
        public string OPFContactCopyContactImage { get; set; }

        public string OPFContactCopyDisplayName { get; set; }

        public string OPFContactCopyFirstName { get; set; }

        public string OPFContactCopyLastName { get; set; }

        public string OPFContactCopyModDate { get; set; }

        public string OPFContactCopyNotes { get; set; }

        /// <summary>
        /// The plain notes property is independent of OPFContactCopyNotes, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public string OPFContactCopyNotesPlain { get; set; }

        public string OPFContactGetFlagStatus { get; set; }

        public string OPFContactIsJapaneseContact { get; set; }

        public string OPFContactType { get; set; }

        public string OPFContactCopyHomeCity { get; set; }

        public string OPFContactCopyHomeCountry { get; set; }

        public string OPFContactCopyHomeState { get; set; }

        public string OPFContactCopyHomeStreetAddress { get; set; }

        public string OPFContactCopyHomeZip { get; set; }

        public string OPFContactCopyChildren { get; set; }

        /// <summary>
        /// Custom1Data through Custom5Data are separate from the CustomData5 through CustomData8
        /// properties further down. Custom5Data and CustomData5 therefore hold distinct values.
        /// </summary>
        public string OPFContactCopyCustom1Data { get; set; }

        public string OPFContactCopyCustom2Data { get; set; }

        public string OPFContactCopyCustom3Data { get; set; }

        public string OPFContactCopyCustom4Data { get; set; }

        public string OPFContactCopyCustom5Data { get; set; }

        public string OPFContactCopyCustomDate1 { get; set; }

        public string OPFContactCopyCustomDate2 { get; set; }

        public string OPFContactCopyCustomDate3 { get; set; }

        public string OPFContactCopyCustomPhone1 { get; set; }

        public string OPFContactCopyCustomPhone2 { get; set; }

        public string OPFContactCopyCustomPhone3 { get; set; }

        public string OPFContactCopyCustomPhone4 { get; set; }

        public string OPFContactCopyFuriganaChildrensNames { get; set; }

        public string OPFContactCopyHomeFax { get; set; }

        public string OPFContactCopyHomePhone { get; set; }

        public string OPFContactCopyHomePhone2 { get; set; }

        public string OPFContactCopyHomeWebPage { get; set; }

        public string OPFContactCopyInterests { get; set; }

        public string OPFContactCopyMiddleName { get; set; }

        public string OPFContactCopyNickName { get; set; }

        public string OPFContactCopyOtherCity { get; set; }

        public string OPFContactCopyOtherCountry { get; set; }

        public string OPFContactCopyOtherFax { get; set; }

        public string OPFContactCopyOtherPhone { get; set; }

        public string OPFContactCopyOtherState { get; set; }

        public string OPFContactCopyOtherStreetAddress { get; set; }

        public string OPFContactCopyOtherZip { get; set; }

        public string OPFContactCopyPager { get; set; }

        public string OPFContactCopyRadioPhone { get; set; }

        public string OPFContactCopySetNameSuffix { get; set; }

        public string OPFContactCopySpousesName { get; set; }

        public string OPFContactCopyTitle { get; set; }

        /// <summary>
        /// This second custom series runs from 5 to 8 and overlaps only by number, not by storage,
        /// with the Custom1Data to Custom5Data series above.
        /// </summary>
        public string OPFContactCustomData5 { get; set; }

        public string OPFContactCustomData6 { get; set; }

        public string OPFContactCustomData7 { get; set; }

        public string OPFContactCustomData8 { get; set; }

        /// <summary>
        /// The main phone is a plain string like the other phone fields and is not derived from any
        /// of them.
        /// </summary>
        public string OPFContactMainPhone { get; set; }
    }
}

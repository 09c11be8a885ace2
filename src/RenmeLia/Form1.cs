/*
 * Form1 is the main window of a mail-handling program: it holds the state for message sources,
 * folders, message lists, the licence and Exchange and Notes connections, and it builds the
 * controls. The constructor sets every string field to empty and creates the lists. It updates the
 * splash screen, builds the controls, enables four TLS/SSL protocols and then calls Run, which
 * adds a server-certificate callback that asks the user what to do about certificate errors.
 * Activation flows from RunActivationCheck to software_activation. That method reads two registry
 * values and, if the cached product XML is missing, calls FetchLicenseXml, DownloadString and
 * SaveLicenseToRegistry. It then parses the product details and the stored licence, and the
 * licence STATUS decides the result. GetAttachmentImage and GetTypeImage turn each
 * clsMessageHeader row into an image key for the message list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using RenmeLia;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using CsvHelper;
using CsvHelper.Configuration;
using Domino;
using Microsoft.Exchange.WebServices.Data;
using MRG.Controls.UI;
using BrightIdeasSoftware;
using OutlookStyleControls;
using SevenZip;
using NotesMailConversion;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
namespace RenmeLia
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Every field is given its starting value before InitializeComponent. This matters because
        /// software_activation tests licenseXml and licenseXmlCache with IsNullOrEmpty and reads
        /// registryKeyPath and productCode, so these must already be set when activation runs
        /// later.
        /// </summary>
        public Form1()
        {
            this.currentFilePath = "";
            this.currentFolderName = "";
            this.SoftwareName = StringTable.StringLookup.kR2cFJps1S(45994);
            this.softwareEdition = StringTable.StringLookup.kR2cFJps1S(46006);
            this.searchText = "";
            this.exportFolder = "";
            this.licenseXml = "";
            this.relativePath = "";
            this.selectedFolderType = "";
            this.DestinationStore = "";
            this.smallImageList = new ImageList();
            this.largeImageList = new ImageList();
            this.TempPath = "";
            this.currentSource = new sourceFileList();
            this.sourceFileListData = new List<sourceFileList>();
            this.FolderList = new List<clsFolderList>();
            this.currentMessages = new List<MapiMessage>();
            this.currentHeaders = new List<clsMessageHeader>();
            this.lastMousePosition = new Point(0, 0);
            this.previousWindowState = FormWindowState.Minimized;
            this.productCode = StringTable.StringLookup.kR2cFJps1S(40504);
            this.registryKeyPath = StringTable.StringLookup.kR2cFJps1S(40548);
            this.License = new Lisense();
            this.ProductInfo = new Product();
            this.olmfolderInfo = new List<OLMFolderInfo>();
            this.olmfileInfo = new List<OLMFileInfo>();
            this.licenseXmlCache = "";
            this.MailBoxes = new List<string>();
            this.usertype = StringTable.StringLookup.kR2cFJps1S(24952);
            // The splash status is shown and held for five seconds before the controls are built,
            // so constructing the form takes at least that long. The same status value is set
            // again after InitializeComponent, and then the splash is closed.
            Splasher.Status = StringTable.StringLookup.kR2cFJps1S(46020);
            Thread.Sleep(5000);
            this.InitializeComponent();
            Splasher.Status = StringTable.StringLookup.kR2cFJps1S(46020);
            Thread.Sleep(100);
            Splasher.Close();
            // The flags are combined with a bitwise OR, so all four protocols are allowed for
            // later ServicePointManager connections. DownloadString later overwrites this
            // process-wide setting with a narrower set.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            // Run is called once here. Each further call to Run would append one more copy of the
            // certificate callback.
            this.Run();
        }

        /// <summary>
        /// These properties simply wrap private backing fields with no checks. The source_
        /// properties use fields separate from the destination-side ones, so the two Exchange
        /// connections and mailbox lists are stored independently.
        /// </summary>
        public bool showpredefineFolder
        {
            get
            {
                return this.predefinedFolderShown;
            }
            set
            {
                this.predefinedFolderShown = value;
            }
        }

        public string DominoServer
        {
            get
            {
                return this.dominoServerValue;
            }
            set
            {
                this.dominoServerValue = value;
            }
        }

        public ExchangeService exchange_client
        {
            get
            {
                return this.exchangeServiceValue;
            }
            set
            {
                this.exchangeServiceValue = value;
            }
        }

        public string defaultusername
        {
            get
            {
                return this.defaultUserNameValue;
            }
            set
            {
                this.defaultUserNameValue = value;
            }
        }

        public string source_defaultusername
        {
            get
            {
                return this.sourceDefaultUserName;
            }
            set
            {
                this.sourceDefaultUserName = value;
            }
        }

        public string source_usertype
        {
            get
            {
                return this.sourceUserTypeValue;
            }
            set
            {
                this.sourceUserTypeValue = value;
            }
        }

        public bool source_connecting_thread
        {
            get
            {
                return this.sourceConnectingThread;
            }
            set
            {
                this.sourceConnectingThread = value;
            }
        }

        public ExchangeService source_exchange_client
        {
            get
            {
                return this.sourceExchangeServiceValue;
            }
            set
            {
                this.sourceExchangeServiceValue = value;
            }
        }

        public List<string> source_MailBoxList
        {
            get
            {
                return this.sourceMailboxList;
            }
            set
            {
                this.sourceMailboxList = value;
            }
        }

        /// <summary>
        /// Delegate.Combine appends this handler to any callback already set on ServicePointManager
        /// instead of replacing it. When a multicast delegate is invoked, the value returned by the
        /// last handler in the list is the one the caller gets. Because this handler is added last,
        /// its answer decides whether a certificate is accepted.
        /// </summary>
        public void Run()
        {
            ServicePointManager.ServerCertificateValidationCallback =
                (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(Form1.ValidateServerCertificate));
        }

        /// <summary>
        /// A certificate with no policy errors is accepted silently. On any error, whether a name
        /// mismatch, an unavailable certificate or a chain problem, a Yes/No box is shown, and the
        /// certificate is accepted only if the user answers Yes. The box appears on whichever
        /// thread makes the request, and the request blocks until the user answers.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }
            if (MessageBox.Show(StringTable.StringLookup.kR2cFJps1S(46068), StringTable.StringLookup.kR2cFJps1S(46160), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each column gets a default ImageKey and an ImageGetter. ObjectListView calls the getter
        /// for every row it draws, and the getter's return value picks that row's image.
        /// </summary>
        private void ConfigureColumnImages()
        {
            this.attachmentColumn.ImageKey = StringTable.StringLookup.kR2cFJps1S(17922);
            this.typeColumn.ImageKey = StringTable.StringLookup.kR2cFJps1S(46208);
            this.attachmentColumn.ImageGetter = new ImageGetterDelegate(this.GetAttachmentImage);
            this.typeColumn.ImageGetter = new ImageGetterDelegate(this.GetTypeImage);
        }

        /// <summary>
        /// Each selected item's Checked state is flipped on its own. A selection that mixes checked
        /// and unchecked items stays mixed, only inverted, and items that are not selected are
        /// untouched.
        /// </summary>
        private void ToggleCheckedItems()
        {
            IEnumerator enumerator = this.MessageListView.SelectedItems.GetEnumerator();
            while (enumerator.MoveNext())
            {
                OLVListItem olvlistItem = (OLVListItem)enumerator.Current;
                olvlistItem.Checked = !olvlistItem.Checked;
            }
        }

        /// <summary>
        /// The function returns either the image key string, for a header with HasAttachment true,
        /// or the integer -1 for a null row, a row without attachments, or an exception. The cast
        /// sits before the try, so only the HasAttachment read is covered by the catch.
        /// </summary>
        private object GetAttachmentImage(object e)
        {
            if (e != null)
            {
                clsMessageHeader clsMessageHeader = (clsMessageHeader)e;
                try
                {
                    if (clsMessageHeader == null || clsMessageHeader.HasAttachment == false)
                    {
                        return -1;
                    }
                    return StringTable.StringLookup.kR2cFJps1S(17922);
                }
                catch (Exception)
                {
                    return -1;
                }
            }
            return -1;
        }

        /// <summary>
        /// The tests run top to bottom and the first group that matches wins. Each of the first
        /// four groups checks two values against szTYPE as-is and one against the lower-cased
        /// szTYPE. For example, a type that matches both the first and second groups gets the first
        /// group's key. The third group returns the same string it searched for. A null row, or a
        /// type that matches no group, gets the default key returned for 46290.
        /// </summary>
        private object GetTypeImage(object e)
        {
            if (e != null)
            {
                clsMessageHeader clsMessageHeader = (clsMessageHeader)e;
                if (clsMessageHeader.szTYPE.Contains(StringTable.StringLookup.kR2cFJps1S(20510)) || clsMessageHeader.szTYPE.Contains(StringTable.StringLookup.kR2cFJps1S(20544)) || clsMessageHeader.szTYPE.ToLower().Contains(StringTable.StringLookup.kR2cFJps1S(43084)))
                {
                    return StringTable.StringLookup.kR2cFJps1S(46224);
                }
                if (clsMessageHeader.szTYPE.Contains(StringTable.StringLookup.kR2cFJps1S(20438)) || clsMessageHeader.szTYPE.Contains(StringTable.StringLookup.kR2cFJps1S(20464)) || clsMessageHeader.szTYPE.ToLower().Contains(StringTable.StringLookup.kR2cFJps1S(38804)))
                {
                    return StringTable.StringLookup.kR2cFJps1S(46234);
                }
                if (clsMessageHeader.szTYPE.Contains(StringTable.StringLookup.kR2cFJps1S(20758)) || clsMessageHeader.szTYPE.Contains(StringTable.StringLookup.kR2cFJps1S(20778)) || clsMessageHeader.szTYPE.ToLower().Contains(StringTable.StringLookup.kR2cFJps1S(38780)))
                {
                    return StringTable.StringLookup.kR2cFJps1S(38780);
                }
                if (clsMessageHeader.szTYPE.Contains(StringTable.StringLookup.kR2cFJps1S(20578)) || clsMessageHeader.szTYPE.Contains(StringTable.StringLookup.kR2cFJps1S(20610)) || clsMessageHeader.szTYPE.ToLower().Contains(StringTable.StringLookup.kR2cFJps1S(46244)))
                {
                    return StringTable.StringLookup.kR2cFJps1S(46268);
                }
                if (clsMessageHeader.szTYPE.Contains(StringTable.StringLookup.kR2cFJps1S(21728)) || clsMessageHeader.szTYPE.Contains(StringTable.StringLookup.kR2cFJps1S(21748)))
                {
                    return StringTable.StringLookup.kR2cFJps1S(46278);
                }
                return StringTable.StringLookup.kR2cFJps1S(46290);
            }
            return StringTable.StringLookup.kR2cFJps1S(46290);
        }

        /// <summary>
        /// The worker runs software_activation off the UI thread. This method still does not return
        /// until the worker finishes: it polls every 500 ms and calls Application.DoEvents, so
        /// paint and input events, including clicks, are handled during the wait. That message
        /// pumping is also what lets the worker's Invoke call complete.
        /// </summary>
        private void RunActivationCheck()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(this.OnActivationWork);
            backgroundWorker.RunWorkerAsync();
            while (backgroundWorker.IsBusy)
            {
                Thread.Sleep(500);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// This runs on the worker thread. After choosing SoftwareName from the activation result,
        /// it marshals the title update through Invoke when the form's handle exists. Invoke is
        /// synchronous, so the worker waits until UpdateTitle has run on the UI thread, which is
        /// pumping messages in RunActivationCheck. If the handle does not exist yet, InvokeRequired
        /// is false and the title is built directly from ProductInfo.pd_title and SoftwareName.
        /// </summary>
        private void OnActivationWork(object e, DoWorkEventArgs o)
        {
            if (this.software_activation())
            {
                this.SoftwareName = StringTable.StringLookup.kR2cFJps1S(21878);
            }
            else
            {
                this.SoftwareName = StringTable.StringLookup.kR2cFJps1S(45994);
            }
            if (base.InvokeRequired)
            {
                Invoke(new MethodInvoker(this.UpdateTitle));
                return;
            }
            Form1.PdName = this.ProductInfo.pd_title;
            Text = Form1.PdName + StringTable.StringLookup.kR2cFJps1S(46306) + this.SoftwareName + StringTable.StringLookup.kR2cFJps1S(46316);
        }

        /// <summary>
        /// The function returns the response body, or null. It returns null when the status is not
        /// OK, and also when any exception occurs, including the WebException that GetResponse
        /// throws for error statuses and network failures, since the catch is empty.
        /// </summary>
        private string DownloadString(string e)
        {
            string result = null;
            try
            {
                // The second assignment replaces the first, so only TLS 1.1 and 1.2 are in effect
                // for this request. That setting also stays in force process-wide afterwards,
                // replacing the wider set from the constructor.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                var httpWebResponse = (HttpWebResponse)((HttpWebRequest)WebRequest.Create(e)).GetResponse();
                if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                {
                    Stream responseStream = httpWebResponse.GetResponseStream();
                    StreamReader streamReader = null;
                    // When the server names no charset, StreamReader falls back to its default
                    // UTF-8 decoding with byte-order-mark detection. Otherwise the named encoding
                    // is used, and an unknown name throws into the empty catch.
                    if (httpWebResponse.CharacterSet == null)
                    {
                        streamReader = new StreamReader(responseStream);
                    }
                    else
                    {
                        streamReader = new StreamReader(responseStream, Encoding.GetEncoding(httpWebResponse.CharacterSet));
                    }
                    result = streamReader.ReadToEnd();
                    httpWebResponse.Close();
                    streamReader.Close();
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// The request URL is a fixed prefix followed by productCode. If the download yields null
        /// or an empty string, a fixed fallback string takes its place. Whichever value results is
        /// written to the registry under the same value name that software_activation reads, so
        /// later runs skip the download. If the registry write fails, the exception is swallowed
        /// but the cached value is still returned.
        /// </summary>
        private string FetchLicenseXml()
        {
            string e = StringTable.StringLookup.kR2cFJps1S(46344) + this.productCode;
            try
            {
                this.licenseXmlCache = this.DownloadString(e);
                if (string.IsNullOrEmpty(this.licenseXmlCache))
                {
                    this.licenseXmlCache = StringTable.StringLookup.kR2cFJps1S(46444);
                }
                this.SaveLicenseToRegistry(this.licenseXmlCache);
            }
            catch (Exception)
            {
            }
            return this.licenseXmlCache;
        }

        /// <summary>
        /// There are three independent stages. First, registry values fill licenseXml and
        /// licenseXmlCache. Second, licenseXmlCache is parsed into ProductInfo. Third, licenseXml
        /// is decoded and parsed into License. Only the third stage affects the return value: the
        /// result is true only when License.STATUS ends equal to the value for 41100.
        /// </summary>
        public bool software_activation()
        {
            string text = "";
            bool result = false;
            string text2 = this.registryKeyPath;
            // OpenSubKey opens the key read-only and returns null when the key does not exist. In
            // that case both fields keep their current values, which are empty on the first call
            // after construction.
            var registryKey = Registry.CurrentUser.OpenSubKey(text2);
            if (registryKey != null)
            {
                string[] valueNames = registryKey.GetValueNames();
                foreach (string text3 in valueNames)
                {
                    object value = registryKey.GetValue(text3);
                    if (text3 == StringTable.StringLookup.kR2cFJps1S(40610))
                    {
                        this.licenseXml = value.ToString();
                    }
                    if (text3 == StringTable.StringLookup.kR2cFJps1S(48134))
                    {
                        this.licenseXmlCache = value.ToString();
                    }
                }
            }
            // The product XML is downloaded only when no cached copy was found in the registry or
            // in the field. FetchLicenseXml also stores the result in the registry.
            if (string.IsNullOrEmpty(this.licenseXmlCache))
            {
                this.licenseXmlCache = this.FetchLicenseXml();
            }
            if (!string.IsNullOrEmpty(this.licenseXmlCache))
            {
                try
                {
                    // XDocument.Elements returns only the document's root element, so this loop
                    // runs once when the root's name matches and not at all otherwise. A missing
                    // child element makes Element return null, and the NullReferenceException is
                    // swallowed. In that case ProductInfo keeps only the fields set before the
                    // missing one.
                    XDocument xdocument = System.Xml.Linq.XDocument.Parse(this.licenseXmlCache);
                    if (xdocument != null)
                    {
                        foreach (XElement xelement in xdocument.Elements(StringTable.StringLookup.kR2cFJps1S(48160)))
                        {
                            this.ProductInfo.pd_title = xelement.Element(StringTable.StringLookup.kR2cFJps1S(48178)).Value.ToString();
                            this.ProductInfo.pd_version = xelement.Element(StringTable.StringLookup.kR2cFJps1S(48198)).Value.ToString();
                            this.ProductInfo.pd_buyurl = xelement.Element(StringTable.StringLookup.kR2cFJps1S(48222)).Value.ToString();
                            this.ProductInfo.pd_sales = xelement.Element(StringTable.StringLookup.kR2cFJps1S(48244)).Value.ToString();
                            this.ProductInfo.pd_support = xelement.Element(StringTable.StringLookup.kR2cFJps1S(48264)).Value.ToString();
                            this.ProductInfo.pd_helpurl = xelement.Element(StringTable.StringLookup.kR2cFJps1S(48288)).Value.ToString();
                            this.ProductInfo.pd_support_url = xelement.Element(StringTable.StringLookup.kR2cFJps1S(48312)).Value.ToString();
                            this.ProductInfo.pd_about_url = xelement.Element(StringTable.StringLookup.kR2cFJps1S(48344)).Value.ToString();
                            this.ProductInfo.pd_contact_url = xelement.Element(StringTable.StringLookup.kR2cFJps1S(48372)).Value.ToString();
                            this.ProductInfo.pd_demo_url = xelement.Element(StringTable.StringLookup.kR2cFJps1S(48404)).Value.ToString();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            try
            {
                // An empty licenseXml skips the whole licence stage. License.STATUS then keeps
                // whatever value it already has, which is null for a fresh Lisense, so the method
                // returns false.
                if (!string.IsNullOrEmpty(this.licenseXml))
                {
                    text = this.licenseXml;
                    // The registry text is passed through DecryptString and then DecompressBase64
                    // before it is parsed. An exception from either call, or from parsing, is
                    // written to the console, and activation fails unless STATUS was already
                    // valid.
                    text = DecompressBase64(DecryptString(text));
                    try
                    {
                        XDocument xdocument2 = System.Xml.Linq.XDocument.Parse(text);
                        string text4 = "";
                        if (xdocument2 != null)
                        {
                            // The loop covers every matching child of the root. The fields are
                            // overwritten on each pass, so with several licence elements the last
                            // one decides STATUS.
                            foreach (XElement xelement2 in ((XContainer)xdocument2.Root).Elements(StringTable.StringLookup.kR2cFJps1S(40898)))
                            {
                                this.License.Product = xelement2.Element(StringTable.StringLookup.kR2cFJps1S(40916)).Value.ToString();
                                this.License.Plan = xelement2.Element(StringTable.StringLookup.kR2cFJps1S(40934)).Value.ToString();
                                this.License.email_id = xelement2.Element(StringTable.StringLookup.kR2cFJps1S(40946)).Value.ToString();
                                this.License.machine_id = xelement2.Element(StringTable.StringLookup.kR2cFJps1S(40966)).Value.ToString();
                                this.License.serial_no = xelement2.Element(StringTable.StringLookup.kR2cFJps1S(40990)).Value.ToString();
                                this.License.start_date = xelement2.Element(StringTable.StringLookup.kR2cFJps1S(41012)).Value.ToString();
                                this.License.expire_date = xelement2.Element(StringTable.StringLookup.kR2cFJps1S(41036)).Value.ToString();
                                this.License.STATUS = xelement2.Element(StringTable.StringLookup.kR2cFJps1S(41084)).Value.ToString();
                                this.License.signature = xelement2.Element(StringTable.StringLookup.kR2cFJps1S(41062)).Value.ToString();
                                // The expected signature is built by joining the value for 4098,
                                // the Product, serial_no, start_date and expire_date, and then the
                                // value for 4098 again. The result is lower-cased, hashed with MD5
                                // into hex, and upper-cased. For the comparison to succeed, the
                                // stored signature must be exactly this upper-case hex string.
                                text4 = StringTable.StringLookup.kR2cFJps1S(4098) + this.License.Product + this.License.serial_no + this.License.start_date + this.License.expire_date + StringTable.StringLookup.kR2cFJps1S(4098);
                                text4 = text4.ToLower();
                                text4 = this.ComputeHashString(text4);
                                text4 = text4.ToUpper();
                                DateTime.Parse(this.License.start_date);
                                DateTime.Parse(this.License.expire_date);
                                DateTime now = DateTime.Now;
                                // There are three separate checks, each of which overwrites STATUS
                                // with the rejection value for 48430: the STATUS read from the XML
                                // must already be the valid value, the signature must match, and
                                // Product must equal this build's productCode. Failing any one of
                                // them means the final test fails, whatever the other two give.
                                if (this.License.STATUS != StringTable.StringLookup.kR2cFJps1S(41100))
                                {
                                    this.License.STATUS = StringTable.StringLookup.kR2cFJps1S(48430);
                                }
                                if (this.License.signature != text4)
                                {
                                    this.License.STATUS = StringTable.StringLookup.kR2cFJps1S(48430);
                                }
                                if (this.License.Product != this.productCode)
                                {
                                    this.License.STATUS = StringTable.StringLookup.kR2cFJps1S(48430);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex2)
            {
                Console.WriteLine(ex2.Message);
            }
            // Success also sets SoftwareName here, so a direct call to this method updates it even
            // without OnActivationWork.
            if (this.License != null && this.License.STATUS != null && this.License.STATUS == StringTable.StringLookup.kR2cFJps1S(41100))
            {
                result = true;
                this.SoftwareName = StringTable.StringLookup.kR2cFJps1S(21878);
            }
            return result;
        }

        /// <summary>
        /// The input bytes come from Encoding.Default, which depends on the runtime and the system
        /// code page, so non-ASCII text can hash differently on different machines. Each of the 16
        /// MD5 bytes is formatted with the format string returned for 40626 and appended in order.
        /// </summary>
        private string ComputeHashString(string e)
        {
            byte[] array = MD5.Create().ComputeHash(Encoding.Default.GetBytes(e));
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < array.Length; i++)
            {
                stringBuilder.Append(array[i].ToString(StringTable.StringLookup.kR2cFJps1S(40626)));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// CreateSubKey opens the key under HKEY_CURRENT_USER, or creates it if it is missing. The
        /// value is written as REG_SZ and replaces any earlier copy, which is the one that
        /// software_activation reads back into licenseXmlCache.
        /// </summary>
        private void SaveLicenseToRegistry(string e)
        {
            string subkey = this.registryKeyPath;
            Registry.CurrentUser.CreateSubKey(subkey).SetValue(StringTable.StringLookup.kR2cFJps1S(48134), e, RegistryValueKind.String);
        }
        private string currentFilePath;

        private string currentFolderName;

        /// <summary>
        /// SoftwareName is set from the activation result and used to build the window title,
        /// together with PdName.
        /// </summary>
        private string SoftwareName;

        private string softwareEdition;

        private string searchText;

        private string exportFolder;

        /// <summary>
        /// licenseXml holds the encoded licence read from the registry value for 40610, before
        /// decoding. Only software_activation reads it.
        /// </summary>
        private string licenseXml;

        private PersonalStorage pstStorage;

        private bool isLoadingFolders;

        private string relativePath;

        private string selectedFolderType;

        private string DestinationStore;

        private ImageList smallImageList;

        private ImageList largeImageList;

        private IconListManager iconManager;

        private string TempPath;

        private sourceFileList currentSource;

        public List<sourceFileList> sourceFileListData;

        private List<SevenZip.ArchiveFileInfo> archiveEntries;

        private List<clsFolderList> FolderList;

        private List<MapiMessage> currentMessages;

        private List<clsMessageHeader> currentHeaders;

        private clsFolderList currentFolder;

        private bool isExporting;

        private Point formLocation;

        private Point lastMousePosition;

        private FormWindowState previousWindowState;

        /// <summary>
        /// productCode is added to the download URL and must equal License.Product for activation
        /// to succeed. registryKeyPath is the subkey under HKEY_CURRENT_USER that holds both
        /// licence values.
        /// </summary>
        private string productCode;

        private string registryKeyPath;

        /// <summary>
        /// PdName is static, so every Form1 instance shares it. It is set from ProductInfo.pd_title
        /// when the title is built on the worker thread.
        /// </summary>
        public static string PdName;

        /// <summary>
        /// License is filled field by field from the decoded licence XML. Its STATUS is the only
        /// thing software_activation tests for its result.
        /// </summary>
        public Lisense License;

        public Product ProductInfo;

        private bool ExitRequested;

        private string SourceOlmPath;

        private bool isRunning;

        private bool isFolderFound;

        private SevenZipExtractor archiveExtractor;

        public List<OLMFolderInfo> olmfolderInfo;

        public List<OLMFileInfo> olmfileInfo;

        private List<clsMessageHeader> messageHeaders;

        private sourceFileList selectedSource;

        private SQLData Database;

        private List<SmtpContact> SmtpAccounts;

        private NotesDXLExporter dxlExporter;

        private bool predefinedFolderShown;

        private string dominoServerValue;

        public bool extactBodyByDXL;

        private NotesDatabase currentDatabase;

        private NotesSession notesSession;

        private NotesItemConverter messageConverter;

        /// <summary>
        /// licenseXmlCache holds the product-details XML, taken from the registry or downloaded. An
        /// empty value triggers the download.
        /// </summary>
        private string licenseXmlCache;

        private ExchangeService exchangeServiceValue;

        private List<string> MailBoxes;

        public string usertype;

        public bool connecting_thread;

        private string defaultUserNameValue;

        private string sourceDefaultUserName;

        private string sourceUserTypeValue;

        private bool sourceConnectingThread;

        private ExchangeService sourceExchangeServiceValue;

        private List<string> sourceMailboxList;


        private IContainer Components;

        private MenuStrip mainMenu;

        private StatusStrip statusBar;

        private ToolStrip toolBar;

        private SplitContainer mainSplitter;

        private SplitContainer leftSplitter;

        private SplitContainer rightSplitter;

        private OutlookBar outlookBar;

        private ToolStripMenuItem fileMenu;

        private ToolStripMenuItem toolsMenu;

        private ToolStripMenuItem helpMenu;

        private ToolStripMenuItem editMenu;

        private ToolStripMenuItem openMenuItem;

        private ToolStripMenuItem saveMenuItem;

        private ToolStripMenuItem aboutMenuItem;

        private ToolStripMenuItem exitMenuItem;

        private ToolStripButton openButton;

        private ToolStripSeparator separator1;

        private ToolStripButton exportButton;

        private ToolStripSeparator separator2;

        private ToolStripButton searchButton;

        private ToolStripSeparator separator3;

        private ToolStripButton helpButton;

        private ToolStripSeparator separator4;

        private ToolStripButton aboutButton;

        private Panel leftPanel;

        private Label titleLabel;

        private Panel detailPanel;

        private FastObjectListView MessageListView;

        private OLVColumn subjectColumn;

        private OLVColumn attachmentColumn;

        private OLVColumn typeColumn;

        private OLVColumn dateColumn;

        private OLVColumn sizeColumn;

        private OLVColumn fromColumn;

        private WebBrowser previewBrowser;

        private Panel previewPanel;

        private ListView attachmentList;


        private Panel headerPanel;

        private Panel treePanel;

        private ImageList treeImageList;

        private TreeView folderTree;

        private ToolStripProgressBar progressBar;

        private ToolStripStatusLabel statusLabel;

        private Label subjectLabel;

        private Label fromLabel;

        private Label toLabel;

        private Label ccLabel;

        private Label dateLabel;

        private Label infoLabel;

        private Label attachmentsLabel;

        private Label targetFileLabel;

        private Label lastModifiedLabel;

        private Label bodyLabel;

        private PictureBox logoBox;

        private ToolStripButton printButton;

        private ToolStripSeparator separator5;

        private Panel loadingPanel;

        private Button cancelButton;

        private LoadingCircle loadingCircle;

        private Label loadingLabel;

        private ImageList toolbarImages;

        private ToolStripButton exitButton;

        private ToolStripSeparator separator6;

        private ToolStripMenuItem settingsMenuItem;

        /// <summary>
        /// SetLastError lets callers read the Win32 error code through Marshal.GetLastWin32Error
        /// after a failure. LoadLibrary then returns IntPtr.Zero.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "LoadLibrary", SetLastError = true)]
        public static extern IntPtr LoadLibrary(string libraryName);

        /// <summary>
        /// CharSet.Ansi is needed here because the Win32 GetProcAddress takes the procedure name
        /// only as an ANSI string. A missing export makes it return IntPtr.Zero.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hwnd, string procedureName);

        private PictureBox splashBox;
    }
}

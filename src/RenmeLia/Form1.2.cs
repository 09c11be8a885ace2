/*
 * Part of the main form: it runs the load-time setup (image lists, activation check, optional
 * evaluations dialog, database and SMTP account list), saves a string value under the current
 * user's registry key, and does an AES round trip in which EncryptString and DecryptString derive
 * the same key and IV. It also unpacks a length-prefixed, gzip-compressed Base64 payload and
 * checks a whole tree branch.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using StringTable;
using BrightIdeasSoftware;
using CsvHelper;
using CsvHelper.Configuration;
using Microsoft.Win32;

namespace RenmeLia
{
	public partial class Form1 : Form
	{
		private void SaveToRegistry(string value)
		{
			string keyPath = registryKeyPath;
			// CreateSubKey opens the key if it exists or creates it, so the first save needs no
			// setup step.
			Registry.CurrentUser.CreateSubKey(keyPath).SetValue(StringLookup.kR2cFJps1S(40610), value, RegistryValueKind.String);
		}

		private bool IsInRange(DateTime date, DateTime start, DateTime end)
		{
			// Both ends count: a date equal to start or end is in range, and if start is after end
			// nothing is.
			return start <= date && date <= end;
		}

		private static string DecompressBase64(string compressed)
		{
			byte[] array = Convert.FromBase64String(compressed);
			using (MemoryStream memoryStream = new MemoryStream())
			{
				// The first four bytes, as BitConverter reads them, give the decompressed byte
				// count, and the gzip data follows them; a prefix of 10 gives a 10-byte buffer.
				int num = BitConverter.ToInt32(array, 0);
				memoryStream.Write(array, 4, array.Length - 4);
				byte[] array2 = new byte[num];
				memoryStream.Position = 0L;
				using (GZipStream gZipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
				{
					int offset = 0;
					int read;
					// Read may return fewer bytes than asked, so this loops until the buffer is
					// full or the stream ends; any bytes never filled stay zero.
					while (offset < array2.Length && (read = gZipStream.Read(array2, offset, array2.Length - offset)) > 0)
					{
						offset += read;
					}
				}
				return Encoding.UTF8.GetString(array2);
			}
		}

		private static string EncryptString(string plainText)
		{
			string s = StringLookup.kR2cFJps1S(41534);
			// UTF-16 bytes, matched by the Encoding.Unicode decode in DecryptString.
			byte[] bytes = Encoding.Unicode.GetBytes(plainText);
			using (Aes aes = Aes.Create())
			{
				// Key and IV come from one derivation stream, the first 32 bytes then the next 16,
				// so DecryptString must use the same password, salt and order.
				Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(s, Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"));
				aes.Key = rfc2898DeriveBytes.GetBytes(32);
				aes.IV = rfc2898DeriveBytes.GetBytes(16);
				using (MemoryStream memoryStream = new MemoryStream())
				{
					using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						cryptoStream.Write(bytes, 0, bytes.Length);
						cryptoStream.Close();
					}
					plainText = Convert.ToBase64String(memoryStream.ToArray());
				}
			}
			return plainText;
		}

		private static string DecryptString(string cipherText)
		{
			string s = StringLookup.kR2cFJps1S(41534);
			// The text is rewritten by this replacement before Base64 decoding.
			cipherText = cipherText.Replace(StringLookup.kR2cFJps1S(3844), StringLookup.kR2cFJps1S(4002));
			checked
			{
				byte[] array = Convert.FromBase64String(cipherText);
				using (Aes aes = Aes.Create())
				{
					Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(s, Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"));
					aes.Key = rfc2898DeriveBytes.GetBytes(32);
					aes.IV = rfc2898DeriveBytes.GetBytes(16);
					using (MemoryStream memoryStream = new MemoryStream())
					{
						using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Write))
						{
							cryptoStream.Write(array, 0, array.Length);
							cryptoStream.Close();
						}
						cipherText = Encoding.Unicode.GetString(memoryStream.ToArray());
					}
				}
				return cipherText;
			}
		}

		/// <summary>
		/// Sets Checked on every descendant depth-first; a leaf returns false at once, and no path
		/// returns true, so each child's subtree is visited.
		/// </summary>
		private bool SetChildrenChecked(TreeNode node, bool isChecked)
		{
			if (node.Nodes.Count == 0)
			{
				return false;
			}
			foreach (TreeNode treeNode in node.Nodes)
			{
				treeNode.Checked = isChecked;
				if (this.SetChildrenChecked(treeNode, isChecked))
				{
					return true;
				}
			}
			return false;
		}

		private void InitializeForm(object sender, EventArgs e)
		{
			checked
			{
				// Invoke runs AssignTreeImageList on the tree's UI thread.
				this.folderTree.Invoke(new MethodInvoker(this.AssignTreeImageList));
				try
				{
					// Depth and size are set before the lists reach the icon manager and list
					// view; any failure here is swallowed so startup goes on.
					this.smallImageList.ColorDepth = ColorDepth.Depth32Bit;
					this.largeImageList.ColorDepth = ColorDepth.Depth32Bit;
					this.smallImageList.ImageSize = new Size(16, 16);
					this.largeImageList.ImageSize = new Size(16, 16);
					this.iconManager = new IconListManager(this.smallImageList, this.largeImageList);
					this.attachmentList.SmallImageList = this.smallImageList;
					this.attachmentList.LargeImageList = this.largeImageList;
				}
				catch
				{
				}
				this.TempPath = Path.GetTempPath();
				this.RunActivationCheck();
				this.ConfigureColumnImages();
				// Runs after RunActivationCheck, which sets SoftwareName; on a match the
				// evaluations dialog blocks startup until closed.
				if (this.SoftwareName == StringLookup.kR2cFJps1S(45994))
				{
					Form1.EvaluationRevalidator revalidator = new Form1.EvaluationRevalidator();
					revalidator.MainForm = this;
					revalidator.EvaluationsDialog = new EvaluationsDlg();
					revalidator.EvaluationsDialog.Owner = this;
					revalidator.EvaluationsDialog.pd = this.ProductInfo;
					revalidator.EvaluationsDialog.StartPosition = FormStartPosition.CenterParent;
					revalidator.EvaluationsDialog.FormClosed += new FormClosedEventHandler(revalidator.OnEvaluationsClosed);
					revalidator.EvaluationsDialog.ShowDialog();
				}
				this.Database = new SQLData();
				this.Database.Init();
				// Needs Init to have run first on the same SQLData instance.
				this.SmtpAccounts = this.Database.GetSTMPCNList();
			}
		}

		/// <summary>
		/// Re-runs the activation check after a registration, which sets SoftwareName and the title
		/// as the start does.
		/// </summary>
		public void RevalidateLicense()
		{
			this.RunActivationCheck();
		}

		private void ExitButtonClick(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}

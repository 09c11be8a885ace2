/*
 * Loads the folder and view list of one Notes database into a tree for the NSF extractor, using
 * the Domino COM classes. LoadFolderList opens the database at the source file's path through the
 * existing notesSession, wraps each NotesView in a clsFolderList entry, and labels it "Folder" or
 * "View" by its name and its IsFolder flag. It then walks the shared FolderList up to three times,
 * passing each entry to AddPathNodes under rootNode: views with no prefix, folders under "Personal
 * Folders", and views again under "Predefined Folders and Search Results" when showpredefineFolder
 * is set. The method also writes to form fields: currentDatabase, currentFolderName, FolderList
 * and isLoadingFolders. Errors go to ShowError and leave the source file's FolderList null.
 */
using Domino;
using Microsoft.Exchange.WebServices.Data;
using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Timers;
using System.Windows.Forms;

namespace RenmeLia
{
    public partial class Form1 : Form
    {

        #region NSF Extractor

        /// <summary>
        /// Fills sourceFile and the tree under rootNode from the database at sourceFile.FilePath.
        /// It needs notesSession to be set beforehand; if it is null, nothing is opened or added
        /// and only isLoadingFolders is changed. FolderList is not cleared here, so all three
        /// passes walk every entry it holds, including any added before this call. Each pass also
        /// sets fold.TreeNode from the return value of AddPathNodes.
        /// </summary>
        void LoadFolderList(sourceFileList sourceFile, TreeNode rootNode)
        {
            // isLoadingFolders stays false while the list is built. It is set to true at the end
            // on every path through the method, including when the session is null or an error was
            // shown.
            isLoadingFolders = false;
            if (notesSession != null)
            {
                try
                {
                    // A non-empty DominoServer opens the database on that server. Otherwise the
                    // empty server name given to GetDatabase opens sourceFile.FilePath as a local
                    // file.
                    if (!string.IsNullOrEmpty(DominoServer))
                    {
                        // The third argument, false, is the Notes createOnFail flag, so a missing
                        // database is not created. The resulting handle is kept in the form-wide
                        // currentDatabase field.
                        currentDatabase = notesSession.GetDatabase(DominoServer, sourceFile.FilePath, false);
                    }
                    else
                    {
                        currentDatabase = notesSession.GetDatabase("", sourceFile.FilePath, false);
                    }
                    // A null handle means the database could not be opened. That case goes to the
                    // else branch, which clears the folder list and asks the user to check the
                    // credentials.
                    if (currentDatabase != null)
                    {
                        // The open database handle is stored on the source file so that later
                        // steps can reach it from there.
                        sourceFile.notesDatabase = currentDatabase;
                        try
                        {
                            // Any exception from enabling folder references is swallowed, so
                            // loading continues without that setting instead of ending in the
                            // outer catch.
                            currentDatabase.FolderReferencesEnabled = true;
                        }
                        catch { }
                        if (currentDatabase.Views != null)
                        {
                            // Views comes back from COM as an object. If it is not an object
                            // array, no entries are added, but sourceFile.FolderList is still
                            // assigned below.
                            var views = currentDatabase.Views as object[];
                            if (views != null)
                            {
                                int viewtotal = views.Count();
                                int i = 0;
                                foreach (var item in views)
                                {
                                    try
                                    {
                                        // Items that are not NotesView objects are skipped without
                                        // an entry or a status update.
                                        var view = item as NotesView;
                                        if (view != null)
                                        {
                                            // Each entry keeps the view object itself, the view's
                                            // raw name in both FullPath and FolderName, and its
                                            // EntryCount as MessageCount.
                                            clsFolderList fd = new clsFolderList();
                                            fd.folderInfo = view;
                                            fd.FullPath = view.Name;
                                            currentFolderName = view.Name;
                                            fd.FolderName = currentFolderName;
                                            fd.MessageCount = view.EntryCount;
                                            // The three marker substrings are removed only from
                                            // currentFolderName, which is used for classification.
                                            // FullPath and FolderName keep the raw name, so the
                                            // later passes strip the same markers again before
                                            // building tree paths.
                                            currentFolderName = currentFolderName.Replace("\\0$DOTSPACEDOT$0/", "");
                                            currentFolderName = currentFolderName.Replace("\\0$DOTSPACEDOT$0/", "");
                                            currentFolderName = currentFolderName.Replace("\\0%2e%2fs%2fp%2fa%2fc%2fe%2fD%2fO%2fT%2fs/", "");
                                            // The first check compares the lowercased name against
                                            // a fixed set of exact names, and a match makes the
                                            // entry a "View" whatever IsFolder says. For example,
                                            // a view named "Main" lowers to "main" and becomes
                                            // "View".
                                            if (currentFolderName.ToLower() == "wrkspacexap" || currentFolderName.ToLower() == "search result" || currentFolderName.ToLower() == "all" || currentFolderName.ToLower() == "advanced" || currentFolderName.ToLower() == "view" || currentFolderName.ToLower() == "main" || currentFolderName.ToLower() == "(mrecent)" || currentFolderName.ToLower() == "mrchive)" || currentFolderName.ToLower() == "all groups" || currentFolderName.ToLower() == "hierarchy" || currentFolderName.ToLower() == "prfler.lkup")
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (view.IsFolder)
                                            {
                                                // Names outside the exact set follow the Notes
                                                // IsFolder flag: true gives "Folder", false gives
                                                // "View".
                                                fd.isFolder = "Folder";
                                            }
                                            else
                                            {
                                                fd.isFolder = "View";
                                            }
                                            // This second chain can only turn an entry into
                                            // "View", never into "Folder", so any match overrides
                                            // the result above. The chain stops at its first
                                            // match, and every branch sets the same value. "trash"
                                            // and "deleted" must match exactly, while every later
                                            // test is a substring match on the lowercased name.
                                            if (currentFolderName.ToLower() == "trash" || currentFolderName.ToLower() == "deleted")
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("last 30") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("most used") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(f9 appts -nd)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(f9 appts)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(sentbyme) (nd)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("all preferences") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(all preferences)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(by title") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("($conflicts)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(9xall)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(all com") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(all groups)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(all_groups)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(reference desktop") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(post all pages") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(flat)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("_all discussions (") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(threads") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(by main topic, date)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(undone)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(post count)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(post time)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(by discussions") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("$superseded") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("drafts") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("$templates") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("folder view") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("free time search") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("person doc lookup") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("person lookup") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("calllogs") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("drafts") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("previous meetings") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("resourceview") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("groups$mfiles") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("all(wide)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("$profiles") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("by category") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(recent)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("($inbox)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("($all)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("$all few fields") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(for preferences)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("($by_owner)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("recently edited") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("recently added") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(to review)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("resource/calendar") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(by name)") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(mvbyz") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("by city") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(envelopes") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("search") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("religion") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("profiles") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("(by type") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("moved to folder") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("connections") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            else
                                            if (currentFolderName.ToLower().Contains("benefits") == true)
                                            {
                                                fd.isFolder = "View";
                                            }
                                            // Every NotesView that reaches this point is added,
                                            // whatever its label. The label only decides which of
                                            // the passes below places it in the tree.
                                            FolderList.Add(fd);
                                            // The status line shows the raw view name, markers
                                            // included, while views are being read.
                                            SetStatus("Loading " + view.Name);
                                            i++;
                                        }
                                    }
                                    catch { }
                                }
                                // First pass: each entry labeled "View" goes to AddPathNodes with
                                // its cleaned name as a backslash-separated path under rootNode,
                                // with no extra prefix.
                                i = 0;
                                foreach (clsFolderList fold in FolderList)
                                {
                                    // currentFolderName is overwritten with each entry's raw name.
                                    // After the loop it holds the name of the last entry in
                                    // FolderList.
                                    currentFolderName = fold.FolderName;
                                    string folderName1 = currentFolderName;
                                    // The same three markers are removed so that the path given to
                                    // AddPathNodes does not contain them. fold.FolderName itself
                                    // is left unchanged.
                                    folderName1 = folderName1.Replace("\\0$DOTSPACEDOT$0/", "");
                                    folderName1 = folderName1.Replace("\\0$DOTSPACEDOT$0/", "");
                                    folderName1 = folderName1.Replace("\\0%2e%2fs%2fp%2fa%2fc%2fe%2fD%2fO%2fT%2fs/", "");
                                    if (fold.isFolder == "View")
                                    {
                                        fold.TreeNode = AddPathNodes(rootNode, folderName1, '\\', fold);
                                    }
                                    // The status shows the cleaned name for every entry, including
                                    // entries this pass does not place in the tree.
                                    SetStatus("Loading " + folderName1);
                                    i++;
                                }
                                // Second pass: entries labeled "Folder" are placed under a
                                // "Personal Folders" prefix. For example, a folder named
                                // "Projects\Alpha" is passed as "Personal Folders\Projects\Alpha",
                                // with '\' as the separator.
                                i = 0;
                                foreach (clsFolderList fold in FolderList)
                                {
                                    currentFolderName = fold.FolderName;
                                    string folderName2 = currentFolderName;
                                    folderName2 = folderName2.Replace("\\0$DOTSPACEDOT$0/", "");
                                    folderName2 = folderName2.Replace("\\0$DOTSPACEDOT$0/", "");
                                    folderName2 = folderName2.Replace("\\0%2e%2fs%2fp%2fa%2fc%2fe%2fD%2fO%2fT%2fs/", "");
                                    // Only "Folder" entries are placed here, so an entry labeled
                                    // "View" never appears under the Personal Folders prefix.
                                    if (fold.isFolder == "Folder")
                                    {
                                        fold.TreeNode = AddPathNodes(rootNode, "Personal Folders\\" + folderName2, '\\', fold);
                                    }
                                    SetStatus("Loading " + folderName2);
                                    i++;
                                }
                                // Third, optional pass. When showpredefineFolder is true, each
                                // "View" entry is passed to AddPathNodes again under "Predefined
                                // Folders and Search Results". Its TreeNode is replaced with the
                                // node returned for that second path.
                                if (showpredefineFolder == true)
                                {
                                    i = 0;
                                    foreach (clsFolderList fold in FolderList)
                                    {
                                        // Unlike the first two passes, this loop uses a local copy
                                        // of the name and leaves currentFolderName as it was.
                                        string folderName3 = fold.FolderName;
                                        folderName3 = folderName3.Replace("\\0$DOTSPACEDOT$0/", "");
                                        folderName3 = folderName3.Replace("\\0$DOTSPACEDOT$0/", "");
                                        folderName3 = folderName3.Replace("\\0%2e%2fs%2fp%2fa%2fc%2fe%2fD%2fO%2fT%2fs/", "");
                                        if (fold.isFolder == "View")
                                        {
                                            fold.TreeNode = AddPathNodes(rootNode, "Predefined Folders and Search Results\\" + folderName3, '\\', fold);
                                        }
                                        SetStatus("Loading " + folderName3);
                                        i++;
                                    }
                                }
                            }
                        }
                        // The source file receives the form's FolderList after all passes. This
                        // line also runs when Views was null or not an array, in which case the
                        // list holds only entries from earlier calls, if any.
                        sourceFile.FolderList = FolderList;
                    }
                    else
                    {
                        // With no database handle, the source file gets no folder list and the
                        // user sees the credentials message. isLoadingFolders is still set to true
                        // afterwards.
                        sourceFile.FolderList = null;
                        ShowError("Notes database not connected, please verify username/password");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while opening the database or building the tree clears the
                    // source file's folder list and shows the exception message. Tree nodes
                    // already added under rootNode are not removed here.
                    sourceFile.FolderList = null;
                    ShowError(ex.Message);
                }
            }
            // The flag is set to true here after every path, whether the folder list loaded or an
            // error was shown.
            isLoadingFolders = true;
        }
        #endregion
    }
}

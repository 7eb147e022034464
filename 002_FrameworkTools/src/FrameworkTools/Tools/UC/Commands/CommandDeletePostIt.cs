/*
 * Removes one stored post-it from the XML configuration file for the current desktop and writes
 * the file back. The Desktop element is matched by its ID attribute against the main view model's
 * identifier, and the note is matched by its text against the window's text box.
 * SetInitializedData supplies both the view model and the window before Start runs.
 */
using BusinessLogic;
using DesktopManager.Bases.Commands.AbstractCommand;
using FrameworkBases.Extensions;
using System;
using System.Xml;

namespace FrameworkTools.Tools.UC.Commands
{
    public class CommandDeletePostIt : AbstractDeskCommand
    {
        private IMainViewModel mainWindowViewModel;

        public static string DramebexDesktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ElveVel Preferences";
        public const string ConfigNameFile = "ConfigurationFile.xml";

        public PostIt PostItView { get => postItView; set => postItView = value; }

        private PostIt postItView;

        public CommandDeletePostIt()
        {
        }

        public void SetInitializedData(IMainViewModel mainWindowViewModel, PostIt postItView)
        {
            this.mainWindowViewModel = mainWindowViewModel;
            PostItView = postItView;
        }

        public override void Start(object parameter)
        {
            DeletePostIt();
        }

        private void DeletePostIt()
        {
            // Without a view model there is no desktop to look up, so nothing is loaded or saved.
            if (mainWindowViewModel == null)
                return;

            XmlDocument doc = new XmlDocument();
            doc.Load(string.Format("{0}/{1}", DramebexDesktopFolder + @"\Configurations", ConfigNameFile));
            XmlNode parentDesktop = doc.SelectSingleNode(string.Format("//Desktops/Desktop[@ID = {0}]", mainWindowViewModel.GetIdentifier()));
            // An unknown desktop leaves the file untouched, because the save step is skipped as
            // well.
            if (parentDesktop == null)
                return;

            XmlNodeList metaDataList = doc.SelectNodes(string.Format("//Desktops/Desktop[@ID = {0}]/PostIts", mainWindowViewModel.GetIdentifier()));

            if (metaDataList != null && metaDataList.Count > 0)
            {
                foreach (XmlNode postIt in metaDataList[0].ChildNodes)
                {
                    // A PostIt element's InnerText is the text of its Value child, as written by
                    // CommandSavePostIt. Only the first equal entry is removed, so duplicates need
                    // one delete each.
                    if (postIt.InnerText == PostItView.TxtMetadata.Text)
                    {
                        metaDataList[0].RemoveChild(postIt);
                        // Stopping right after RemoveChild avoids enumerating a child list that
                        // has just changed.
                        break;
                    }
                }
            }
            doc.ToXDocument().Save(string.Format("{0}/{1}", DramebexDesktopFolder + @"\Configurations", ConfigNameFile));
        }
    }
}

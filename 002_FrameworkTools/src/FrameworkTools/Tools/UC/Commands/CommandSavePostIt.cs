/*
 * Appends a post-it window's text to the XML configuration file, under the Desktop element whose
 * ID matches the main view model's identifier. Missing Desktop and PostIts elements are created
 * along the way, so the first note for a desktop builds its whole branch. Every call adds a new
 * entry, even when the same text is already stored.
 */
using BusinessLogic;
using DesktopManager;
using DesktopManager.Bases.Commands.AbstractCommand;
using FrameworkBases.Extensions;
using System;
using System.Xml;

namespace FrameworkTools.Tools.UC.Commands
{
    public class CommandSavePostIt : AbstractDeskCommand
    {
        private IMainViewModel mainWindowViewModel;

        public static string DramebexDesktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ElveVel Preferences";
        public const string ConfigNameFile = "ConfigurationFile.xml";

        public PostIt PostItView { get => postItView; set => postItView = value; }

        private PostIt postItView;

        public CommandSavePostIt()
        {
        }
        public void SetInitializedData(IMainViewModel mainWindowViewModel, PostIt postItView)
        {
            this.mainWindowViewModel = mainWindowViewModel;
            PostItView = postItView;
        }

        public override void Start(object parameter)
        {
            SavePostIt();
        }

        private void SavePostIt()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(string.Format("{0}/{1}", DramebexDesktopFolder + @"\Configurations", ConfigNameFile));
            XmlNode parentDesktop = doc.SelectSingleNode(string.Format("//Desktops/Desktop[@ID = {0}]", mainWindowViewModel.GetIdentifier()));
            // A new Desktop element is appended under the document's root element with the
            // identifier as its ID, so the selection below finds it.
            if (parentDesktop == null)
            {
                XmlElement desktop = doc.CreateElement("Desktop");
                desktop.SetAttribute("ID", mainWindowViewModel.GetIdentifier());
                parentDesktop = doc.DocumentElement.AppendChild(desktop);
            }
            // This runs after any Desktop creation, so for a freshly created Desktop the result is
            // empty and the first branch creates PostIts.
            XmlNodeList metaDataList = doc.SelectNodes(string.Format("//Desktops/Desktop[@ID = {0}]/PostIts", mainWindowViewModel.GetIdentifier()));
            XmlElement postIt = doc.CreateElement("PostIt");
            XmlElement value = doc.CreateElement("Value");
            value.AppendChild(doc.CreateTextNode(PostItView.TxtMetadata.Text));

            postIt.AppendChild(value);

            if (metaDataList.Count == 0)
            {
                XmlNode postIts = parentDesktop.AppendChild(doc.CreateElement("PostIts"));
                postIts.AppendChild(postIt);
            }

            else
            {
                // The new note goes right after the first existing child, so [A, B] becomes [A,
                // new, B]. If PostIts has no children, the reference node is null and InsertAfter
                // places the note first.
                metaDataList[0].InsertAfter(postIt, metaDataList[0].FirstChild);
            }
            doc.ToXDocument().Save(string.Format("{0}/{1}", DramebexDesktopFolder + @"\Configurations", ConfigNameFile));
        }
    }
}

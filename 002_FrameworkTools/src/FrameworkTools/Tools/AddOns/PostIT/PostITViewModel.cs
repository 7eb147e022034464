/*
 * Supplies a post-it window's bindable state: a palette of every named System.Drawing color turned
 * into a WPF brush, and a note color that may be drawn at random once. Panelcolor pairs a color
 * name with its brush and raises a change notification for each. The constructor builds the
 * palette and arms a one-shot flag. The first read of ColorPostIt while the main view model
 * reports random colors picks an entry and disarms the flag, so later reads return the same color.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using BusinessLogic;
using DesktopManager;

namespace FrameworkTools.Tools.AddOns.PostIT
{
    public class Panelcolor : ViewModelBase
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; RaisePropertyChanged("Name"); }
        }

        private System.Windows.Media.SolidColorBrush color;
        public System.Windows.Media.SolidColorBrush Color
        {
            get { return color; }
            set { color = value; RaisePropertyChanged("Color"); }
        }
    }

    public class PostITViewModel : ViewModelBase
    {
        private IMainViewModel mainViewModel;

        /// <summary>
        /// Shared generator for the random pick; randomCount keeps the index drawn last.
        /// </summary>
        private Random randomColor = new Random();
        private int randomCount = 0;
        private ObservableCollection<Panelcolor> panelColors;
        public ObservableCollection<Panelcolor> PanelColors
        {
            get { return panelColors; }
            set { panelColors = value; RaisePropertyChanged("PanelColors"); }
        }

        private System.Windows.Media.Color colorPostIt;

        /// <summary>
        /// Stays true until a random color is actually chosen, so if random colors are off on the
        /// first read, a later read can still pick one.
        /// </summary>
        public bool IsInitColorPostIt { get => isInitColorPostIt; set => isInitColorPostIt = value; }

        private bool isInitColorPostIt;

        public System.Windows.Media.Color ColorPostIt
        {
            get
            {
                if (IsInitColorPostIt && IsRandomColor)
                {
                    // This is System.Drawing.Color, whose public static properties are its named
                    // colors; the chosen one is mapped to a WPF color by copying its four
                    // channels.
                    Type colorType = typeof(Color);
                    PropertyInfo[] propInfos = colorType.GetProperties(BindingFlags.Static | BindingFlags.Public);

                    // Next(n) returns 0 to n-1, so the walk below always finds a match; for
                    // example, index 3 stops on the fourth property returned.
                    randomCount = randomColor.Next(propInfos.Count());

                    int iCur = 0;
                    foreach (PropertyInfo propInfo in propInfos)
                    {
                        if (iCur == randomCount)
                        {
                            Color propertyColor = Color.FromName(propInfo.Name);
                            System.Windows.Media.Color mediaC = new System.Windows.Media.Color();
                            mediaC.R = propertyColor.R;
                            mediaC.G = propertyColor.G;
                            mediaC.B = propertyColor.B;
                            mediaC.A = propertyColor.A;
                            colorPostIt = mediaC;
                            break;
                        }
                        ++iCur;
                    }
                    IsInitColorPostIt = false;
                }

                return colorPostIt;

            }
            // Assigning raises PropertyChanged; the random pick in the getter does not.
            set { colorPostIt = value; RaisePropertyChanged("ColorPostIt"); }
        }

        public PostITViewModel(IMainViewModel mainViewModel)
        {
            this.mainViewModel = mainViewModel;
            PanelColors = new ObservableCollection<Panelcolor>();
            IsInitColorPostIt = true;
            Type colorType = typeof(Color);
            PropertyInfo[] propInfos = colorType.GetProperties(BindingFlags.Static | BindingFlags.Public);

            foreach (PropertyInfo propInfo in propInfos)
            {
                Color propertyColor = Color.FromName(propInfo.Name);
                System.Windows.Media.Color mediaC = new System.Windows.Media.Color();
                mediaC.R = propertyColor.R;
                mediaC.G = propertyColor.G;
                mediaC.B = propertyColor.B;
                mediaC.A = propertyColor.A;
                PanelColors.Add(new Panelcolor { Name = propInfo.Name, Color = new System.Windows.Media.SolidColorBrush(mediaC) });
            }
        }

        /// <summary>
        /// Read from the main view model on every access, so the setting is checked again at each
        /// ColorPostIt read.
        /// </summary>
        public bool IsRandomColor { get  {return mainViewModel.GetIsRandomColor(); } }
    }
}

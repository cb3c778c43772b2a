using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
namespace Hong_Kong_Directory
{
    public partial class Public_3 : PhoneApplicationPage
    {
        /// <summary>
        /// Tram sub-page; it holds only the title and an empty content area.
        /// </summary>
        public Public_3()
        {
            InitializeComponent();
        }
    }
}

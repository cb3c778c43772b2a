using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
namespace Hong_Kong_Directory
{
    public partial class Public_2 : PhoneApplicationPage
    {
        /// <summary>
        /// MTR sub-page; it holds only the title and an empty content area.
        /// </summary>
        public Public_2()
        {
            InitializeComponent();
        }
    }
}

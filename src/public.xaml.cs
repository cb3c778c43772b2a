/*
 * Acts as a menu: each of its three buttons asks NavigationService to open a different app page,
 * and that page is pushed onto the back stack so Back returns here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Hong_Kong_Directory
{
    public partial class Public : PhoneApplicationPage
    {
        public Public()
        {
            InitializeComponent();
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // The path is relative to the app root and must match a page in the project, or the
            // root frame's NavigationFailed handler runs.
            NavigationService.Navigate(new System.Uri("/Public_1.xaml", System.UriKind.Relative));
        }
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new System.Uri("/Public_2.xaml", System.UriKind.Relative));
        }
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new System.Uri("/Public_3.xaml", System.UriKind.Relative));
        }
    }
}

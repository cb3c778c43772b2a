/*
 * Start page of the directory, whose three buttons each open one section page: public transport,
 * minibus or stock price. Each handler asks the page's NavigationService to go to a path relative
 * to the app, so each path must name a .xaml page that the app embeds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Hong_Kong_Directory
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// Start page that the manifest names; each button opens one section of the directory.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each forward navigation keeps this page behind the new one, so the phone's Back key
        /// returns here.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new System.Uri("/Public.xaml", System.UriKind.Relative));
        }
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new System.Uri("/minibus.xaml", System.UriKind.Relative));
        }
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new System.Uri("/stockprice.xaml", System.UriKind.Relative));
        }
    }
}

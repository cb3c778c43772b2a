/*
 * Shows one of two fixed mobile web pages in the page's embedded browser control. Both handlers
 * share webBrowser1, so the second click replaces the first page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
namespace Hong_Kong_Directory
{
    public partial class stockprice : PhoneApplicationPage
    {
        public stockprice()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.aastocks.com/tc/mobile/Default.aspx";
            // Visibility is set in both handlers because either button may be the first pressed.
            webBrowser1.Visibility = Visibility.Visible;
            this.webBrowser1.Navigate(new Uri(url));
        }
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            string url = "http://www.etnet.com.hk/mobile/tc/";
            webBrowser1.Visibility = Visibility.Visible;
            this.webBrowser1.Navigate(new Uri(url));
        }
    }
}

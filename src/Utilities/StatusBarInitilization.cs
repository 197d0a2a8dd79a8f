/*
 * Drives the main window's status bar. The constructor reads Quotes.txt into a list and joins it
 * into one string with " ..... " between quotes. A one-second timer then shows a fixed notice with
 * the current time. On each tick it also scrolls the quote text by one character and rebuilds the
 * text from the list once it runs out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace EzArticle.Utilities
{
    class StatusBarInitilization
    {
        private List<string> QuotesList;
        string sQuotes = string.Empty;
        private MainWindow mainWindow;

        public StatusBarInitilization(MainWindow mainWindow)
        {
            this.mainWindow = mainWindow;

            // ReadQuotesFile must run before GetQuotes, because GetQuotes joins QuotesList, which
            // is still null until the file is read.
            ReadQuotesFile();
            StatusTimeTicker();
            GetQuotes();
        }

        void ReadQuotesFile()
        {
            // The relative path resolves against the current directory, and each line of the file
            // becomes one quote.
            string[] linesOfQuote = File.ReadAllLines("Quotes.txt");
            QuotesList = new List<string>(linesOfQuote);
        }

        void GetQuotes()
        {
            sQuotes = string.Join(" ..... ", QuotesList);
        }

        void StatusTimeTicker()
        {
            DispatcherTimer dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(DispatcherStatusTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
            dispatcherTimer.Start();
        }

        private void DispatcherStatusTimer_Tick(object sender, EventArgs e)
        {
            string status = "Copyright © 2021 [Dr Galmeza]. All Rights Reserved.";
            mainWindow.Status.Text = status +"  "+ DateTime.Now.ToString();

            if (sQuotes.Length == 0)
            {
                GetQuotes();
            }

            // Each tick drops the first character, which gives the scrolling effect. An empty
            // Quotes.txt leaves sQuotes empty even after rebuilding, and then nothing scrolls.
            if (sQuotes.Length > 0)
            {
                sQuotes = sQuotes.Remove(0, 1);
            }
            
            mainWindow.Quotes.Text = sQuotes;
        }
    }
}

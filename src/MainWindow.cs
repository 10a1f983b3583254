using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;
using Microsoft.Win32;

namespace ItunesPlaylistConverter
{
   /// <summary>
   /// Interaction logic for MainWindow.xaml
   /// </summary>

   public partial class MainWindow : Window
   {
      public MainWindow()
      {
         InitializeComponent();
      }



      private void btnConvert_Click(object sender, RoutedEventArgs e)
      {
         // Any failure, from reading the source through saving, is reported in a message box
         // instead of closing the window.
         try
         {
            ItunesPlayList converter = new ItunesPlayList();

            // The trim text is passed first and the source path second; this argument order must
            // match ReadItunesPlaylist.
            List<string> masterpathlist = converter.ReadItunesPlaylist(trunctxtbox.Text, txtsourceplay.Text);


            //Create xml Document

            XmlDocument playlistDocument = new XmlDocument();
            
            //Provide Processing Instructions
            XmlProcessingInstruction processingInstruction = playlistDocument.CreateProcessingInstruction("wpl", "version=1.0");
            // The processing instruction is appended before the root, so it comes first in the
            // saved file.
            playlistDocument.AppendChild(processingInstruction);


            //Since wpl files are xml based they are tags based i.e. <smil></smil>
            //For every element you need an openingtag and a closing tag, this typically shows as root which is smil element

            XmlElement smilelement = playlistDocument.CreateElement("smil");
            playlistDocument.AppendChild(smilelement);
           
            //Every WPL file must contain a head and body element

            XmlElement headelement = playlistDocument.CreateElement("head");
            smilelement.AppendChild(headelement);
            
            //head subelements
            //Generator meta element...Also required by WMP 

            XmlElement metaelement =  playlistDocument.CreateElement("meta");
            metaelement.SetAttribute ("name", "Generator");
            metaelement.SetAttribute("content", "Microsoft Windows Media Player -- 12.0.9200.16420");
            headelement.AppendChild(metaelement);

            XmlElement metaelement2 = playlistDocument.CreateElement("meta");
            metaelement2.SetAttribute("name", "ItemCount");
            // ItemCount comes from the same list the loop below writes, so it always equals the
            // number of media elements. An empty list gives 0 and an empty seq.
            metaelement2.SetAttribute("content",masterpathlist.Count.ToString());
            headelement.AppendChild(metaelement2);

            //Author element
            XmlElement authorelement = playlistDocument.CreateElement("author");
            headelement.AppendChild(authorelement);

            //Title element

            XmlElement titleelement = playlistDocument.CreateElement("title");
            // InnerText escapes XML special characters, so any title text stays valid.
            titleelement.InnerText = txtConvertTitle.Text;
            headelement.AppendChild(titleelement);

            //Body element 

            XmlElement bodyelement = playlistDocument.CreateElement("body");
            smilelement.AppendChild(bodyelement);

            //body child element - The body element have only one child element the seq element
            XmlElement seqelement = playlistDocument.CreateElement("seq");
            bodyelement.AppendChild(seqelement);

            // Tracks are written in list order, which is the playback order.
            foreach (var item in masterpathlist)
            {
               XmlElement mediaelement = playlistDocument.CreateElement("media");
               // SetAttribute escapes characters such as & in paths, so the src value holds the
               // list entry unchanged.
               mediaelement.SetAttribute("src", item);
               seqelement.AppendChild(mediaelement);
            }


         

      //Saves the File
            
            playlistDocument.Save(txtboxsaveplay.Text);


            //Show a dialog when finished 

            string message="Playlist Converted Successfully!";
            string title="Itunes To WMP Playlist Converter";
            MessageBoxButton butt = MessageBoxButton.OK;
            MessageBoxImage  img = MessageBoxImage.Asterisk;
            MessageBox.Show(message, title, butt, img);
         }
         catch (Exception ex)
         {

            string message = ex.Message;
            string title = "Itunes To WMP Playlist Converter";
            MessageBoxButton butt = MessageBoxButton.OK;
            MessageBoxImage img = MessageBoxImage.Hand;
            MessageBox.Show(message, title, butt, img);
         }
      }

     


      private void btnBrowseSource_Click(object sender, RoutedEventArgs e)
      {
         OpenFileDialog openfiledialog = new OpenFileDialog();
         openfiledialog.DefaultExt = ".m3u";
         openfiledialog.Filter = "Itunes Playlists (.m3u)|*.m3u";
         

         bool? result = openfiledialog.ShowDialog();

         // ShowDialog returns a nullable bool, and only true means a file was picked. On cancel
         // the text box keeps its old value.
         if (result == true)
         {
            txtsourceplay.Text = openfiledialog.FileName;
         }
      }

      private void btnBrowseDest_Click(object sender, RoutedEventArgs e)
      {

         SaveFileDialog savefiledialog = new SaveFileDialog();
         // If the typed name has no extension, .wpl is added.
         savefiledialog.DefaultExt = ".wpl";
         savefiledialog.Filter = "Windows Media Player Playlists (.wpl)|*.wpl";

         bool? result = savefiledialog.ShowDialog();

         if (result == true)
         {
            txtboxsaveplay.Text = savefiledialog.FileName;
         }

      }



   }
}

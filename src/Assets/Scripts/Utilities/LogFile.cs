/*
 * Appends timestamped lines to a log file, opening and closing the file on every Message call so
 * no handle stays open between calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace AlveTo.Game.MyLovelyCheese
{
    public class LogFile : ILog
    {
        public LogFile(string filename)
        {
            Filename = filename;
        }

        public string Filename { get; set; }

        public void Message(string text)
        {
            StringBuilder str = new StringBuilder();
            // DateTime.Now is written in the current culture's default format, then " : " and the
            // text.
            str.Append(DateTime.Now);
            str.Append(" : ");
            str.Append(text);
            StreamWriter writer = File.AppendText(Filename);
            writer.WriteLine(str.ToString());
            writer.Close();
        }
    }
}

/*
 * Holds the language choice and sign-in fields as mutable properties, and the parameterless
 * constructor gives defaults so a new instance starts with no null strings.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Threading;
using System.Security.AccessControl;
using NAudio.Wave;
using System.Windows.Media.Effects;
using System.Management;
using System.Xml.XPath;
namespace Belnonor
{
    public class BsSettings
    {
        public string LanguageId { get; set; }
        public string EmailId { get; set; }
        public string Password { get; set; }
        public bool RememerMe { get; set; }
        public BsSettings()
        {
            LanguageId = "PT";
            // RememerMe starts true, so callers that never set it get the opted-in state.
            RememerMe = true;
            EmailId = string.Empty;
            Password = string.Empty;
        }
    }
}

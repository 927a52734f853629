/*
 * Static form helpers: fill month and year combo boxes and split a "month year" period string,
 * round-trip JSON under Turkish culture settings, post an error report to the web service and show
 * the outcome, and clone list elements. The methods share no state, though SendErrorReport reads
 * the logged-in user from MenuSayfasi when one is set.
 */
using ElneVio.Models;
using ElneVio.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms; // ComboBox, MessageBox

namespace ElneVio.Utilities
{
    public static class OtherHelpers
    {
        #region DonemFunctions

        public static void AyYilEkle(ComboBox ay, ComboBox yil)
        {
            List<string> yillar = new List<string>();
            int yilbugun = DateTime.Today.Year;
            // Years run from 2017 through the current year inclusive, so in 2020 the box gets four
            // entries: 2017 to 2020.
            for (int i = 2017; i <= yilbugun; i++)
            {
                yillar.Add(i.ToString());
            }
            ay.Items.Clear();
            yil.Items.Clear();
            ay.Items.AddRange(Gider.Aylar);
            yil.Items.AddRange(yillar.ToArray());
            // Selecting by position assumes Gider.Aylar lists the months in calendar order,
            // starting at index 0.
            ay.SelectedIndex = DateTime.Today.Month - 1;
            yil.SelectedItem = DateTime.Today.Year.ToString();
        }

        public static string GetAy(string donem)
        {
            // Returns the text before the first space, so "Mart 2020" gives "Mart"; with no space,
            // IndexOf gives -1 and Remove throws.
            return donem.Remove(donem.IndexOf(" "));
        }

        public static string GetYil(string donem)
        {
            // With no space, IndexOf gives -1 and the start becomes 0, so the whole string comes
            // back.
            return donem.Substring(donem.IndexOf(" ") + 1);
        }

        #endregion
        #region Serialization

        public static T DeserializeObject<T>(this string value)
        {
            CultureInfo ci = CultureInfo.GetCultureInfo("tr-TR");
            // Both directions use the same culture, so culture-sensitive values written by
            // SerializeObject are read back the same way here.
            var settings = new JsonSerializerSettings() { Culture = ci };
            return JsonConvert.DeserializeObject<T>(value, settings);
        }

        public static string SerializeObject(this object value)
        {
            CultureInfo ci = CultureInfo.GetCultureInfo("tr-TR");
            var settings = new JsonSerializerSettings() { Culture = ci };
            return JsonConvert.SerializeObject(value, settings);
        }

        #endregion
        #region SendErrorReport

        public static void SendErrorReport(string title, string errorText, Form senderPage)
        {
            using (WebClient client = new WebClient())
            {
                try
                {
                    NameValueCollection values = new NameValueCollection();
                    values["request"] = "ErrorInsert";
                    values["title"] = title;
                    // User name and company id are only sent when someone is logged in.
                    if (MenuSayfasi.kullanici != null)
                    {
                        values["kullaniciAdi"] = MenuSayfasi.kullanici.KullaniciAdi;
                        values["sirketId"] = MenuSayfasi.kullanici.SirketId.ToString();
                    }
                    values["dateTime"] = DateTime.Now.ToString();
                    values["error"] = errorText.Replace("'", ""); // Sunucu error içindeki ' varsa sorguya yazamıyor.
                    values["keyword"] = Program.Keyword;
                    Response response = WebService.GetResponse(values, senderPage);

                    // State 1 shows a notification, 0 stays silent, and any other state shows the
                    // raw response text.
                    if (response.State == 1)
                    {
                        ControlHelpers.SendNotification(senderPage, "Hata Raporu Gönderildi");
                    }
                    else if (response.State != 0)
                    {
                        MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
                    }
                }
                catch (WebException) { }
                catch (Exception ex) { MessageBox.Show(ex.ToString(), "Hata Raporu"); }
            }
        }

        #endregion

        #region DeepCopy

        public static IList<T> Clone<T>(this IList<T> listToClone) where T : ICloneable
        {
            // Builds a new list from each element's own Clone, so how deep the copy goes depends
            // on that type; a null element throws.
            return listToClone.Select(item => (T)item.Clone()).ToList();
        }

        #endregion
    }
}

/*
 * Shows a PopupNotifier popup with a title and text, and joins a list of strings into
 * comma-separated text for it.
 */
using NotificationWindow;
using System;
using System.Collections.Generic;


namespace ZendaRex.Helper.Desktop
{
    public static class NotificationsManager
    {
        public static void ShowNotification(string title, string contents)
        {
            var popup = new PopupNotifier
            {
                TitleText = title,
                ContentText = contents,
            };
            popup.Popup();
        }

        public static void ShowNotification(string title, List<string> contentsList)
        {
            string details = string.Empty;

            contentsList.ForEach(val =>
            {
                details += val + ",";
            });

            // Trim removes leading and trailing commas, so ["a","b"] gives "a,b" and an empty list
            // gives "".
            ShowNotification(title, details.Trim(new char[] { ',' }));

        }

    }
}

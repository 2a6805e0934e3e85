/*
 * Carries one message pushed to SignalR clients. It is built either from a stored M_Notification
 * record or from a type with an optional title and content.
 */
using System;
using EvreTix.Model.SYS;

namespace EvreTix.Extend.SignalR
{
    public class Notification
    {
        public int ID { get; set; }
        /// <summary>
        /// Has no setter, so it is fixed by whichever constructor runs, and it holds the enum name
        /// as text.
        /// </summary>
        public string Type { get; }
        public string Title { get; set; }
        public string Content { get; set; }
        public DateTime Time { get; set; }

        public Notification(M_Notification notification)
        {
            ID = notification.ID;
            Type = notification.Type.ToString();
            Title = notification.Title;
            Content = notification.Content;
            Time = notification.CDate;
        }
        public Notification()
        {
            Type = NotificationType.Default.ToString();
            Title = "";
            Content = "";
            Time = DateTime.Now;
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so Time gets the current local time. The
        /// title and content then overwrite its empty defaults and stay null when omitted.
        /// </summary>
        public Notification(NotificationType type, string title = null, string content = null) : this()
        {
            Type = type.ToString();
            Title = title;
            Content = content;
        }
    }
}

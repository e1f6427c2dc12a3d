// Stand-in for com.salesforce.marketingcloud.messages.iam: an in-app message (only the accessors the app
// reads) and the manager that asks the app's listener before showing one.
using System.Collections.Generic;

namespace Com.Salesforce.Marketingcloud.Messages.Iam
{
    public partial class InAppMessage : global::Java.Lang.Object
    {
        readonly string id;
        readonly string activityInstanceId;
        readonly string title;
        readonly string body;
        readonly List<Button> buttons;

        public InAppMessage(string id, string activityInstanceId, string title, string body, params Button[] buttons)
        {
            this.id = id;
            this.activityInstanceId = activityInstanceId;
            this.title = title;
            this.body = body;
            this.buttons = new List<Button>(buttons);
        }

        public string Id() => id;
        public string _activityInstanceId() => activityInstanceId;
        public IList<Button> Buttons() => buttons;
        /// <summary>
        /// Always the full type with no media here, whereas SDK messages carry their own type and
        /// media (banner, modal and others).
        /// </summary>
        public Type InvokeType() => Type.Full;
        public TextField Title() => title == null ? null : new TextField(title);
        public TextField Body() => body == null ? null : new TextField(body);
        public Media InvokeMedia() => null;

        public partial class Button : global::Java.Lang.Object
        {
            readonly string action;
            public Button(string action) { this.action = action; }
            public string Action() => action;
        }

        public partial class TextField : global::Java.Lang.Object
        {
            readonly string text;
            public TextField(string text) { this.text = text; }
            public string Text() => text;
        }

        public partial class Media : global::Java.Lang.Object
        {
            readonly string url;
            public Media(string url) { this.url = url; }
            public string Url() => url;
        }

        public sealed partial class Type : global::Java.Lang.Object
        {
            public static readonly Type Full = new Type("full");
            readonly string name;
            Type(string name) { this.name = name; }
            public string Name() => name;
        }
    }

    public partial interface IInAppMessageManagerEventListener : global::Android.Runtime.IJavaObject
    {
        void DidCloseMessage(InAppMessage message);
        void DidShowMessage(InAppMessage message);
        bool ShouldShowMessage(InAppMessage message);
    }

    public partial class InAppMessageManager : global::Java.Lang.Object
    {
        IInAppMessageManagerEventListener listener;
        readonly Dictionary<string, InAppMessage> messages = new Dictionary<string, InAppMessage>();

        public InAppMessage Displayed { get; private set; }

        public void SetInAppMessageListener(IInAppMessageManagerEventListener listener) { this.listener = listener; }

        /// <summary>A message arrives from the server: shown when the listener allows it.</summary>
        public void Receive(InAppMessage message)
        {
            messages[message.Id()] = message;
            if (listener == null || listener.ShouldShowMessage(message))
                Show(message);
        }

        public void ShowMessage(string id)
        {
            if (id != null && messages.TryGetValue(id, out var message))
                Show(message);
        }

        /// <summary>
        /// Nothing here ever closes a shown message, so DidCloseMessage is never called, unlike the
        /// SDK, which calls it on dismissal.
        /// </summary>
        void Show(InAppMessage message)
        {
            Displayed = message;
            listener?.DidShowMessage(message);
        }
    }
}

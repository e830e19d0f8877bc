// Stand-in for the DotMSN library (skeleton; the MSN issue completes it).
using System;
using System.Collections.Generic;

namespace DotMSN
{
    public enum MSNStatus { Online, Offline }

    public class Owner { public MSNStatus Status; }

    public class Contact { public string Name; }

    public class Message { public string Text; }

    public class ConversationEventArgs : EventArgs { public Conversation Conversation; }

    public class MessageEventArgs : EventArgs { public Message Message; }

    public class ContactEventArgs : EventArgs { public Contact Contact; }

    public class Messenger
    {
        public delegate void SynchronizationCompletedHandler(Messenger sender, EventArgs e);
        public delegate void ConversationCreatedHandler(Messenger sender, ConversationEventArgs e);
        public event SynchronizationCompletedHandler SynchronizationCompleted;
        public event ConversationCreatedHandler ConversationCreated;
        public bool Connected;
        public Owner Owner = new Owner();
        public List<Contact> AllList = new List<Contact>();
        public void Connect(string account, string password) { throw new NotImplementedException(); }
        public void SynchronizeList() { }
        public void CloseConnection() { }
    }

    public class Conversation
    {
        public delegate void ContactJoinHandler(Conversation sender, ContactEventArgs e);
        public delegate void MessageReceivedHandler(Conversation sender, MessageEventArgs e);
        public event ContactJoinHandler ContactJoin;
        public event MessageReceivedHandler MessageReceived;
        public void SendMessage(string text) { }
    }
}

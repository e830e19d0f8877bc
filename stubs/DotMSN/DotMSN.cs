// Stand-in for the DotMSN library and the MSN service: only the members Form1 uses, speaking a
// line protocol (UTF-8 lines, a newline inside a text written \n) to a peer on 127.0.0.1:1863:
// USR <account> <password> -> OK; SYN -> LST <name> lines, END; MSG <contact> <text> both ways; OUT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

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
        private TcpClient tcp;
        private StreamReader reader;
        private StreamWriter writer;
        private Dictionary<string, Conversation> conversations = new Dictionary<string, Conversation>();

        public void Connect(string account, string password)
        {
            tcp = new TcpClient("127.0.0.1", 1863);
            reader = new StreamReader(tcp.GetStream(), new UTF8Encoding(false));
            writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false));
            writer.AutoFlush = true;
            Send("USR " + account + " " + password);
            if (reader.ReadLine() != "OK")
            {
                tcp.Close();
                throw new Exception("Login refused");
            }
            Connected = true;
            Thread t = new Thread(Read);
            t.IsBackground = true;
            t.Start();
        }

        public void SynchronizeList() { Send("SYN"); }

        public void CloseConnection()
        {
            Send("OUT");
            Connected = false;
            tcp.Close();
        }

        internal void Send(string line)
        {
            lock (writer) writer.WriteLine(line);
        }

        private void Read()
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] p = line.Split(new char[] { ' ' }, 3);
                    if (p[0] == "LST") AllList.Add(new Contact { Name = p[1] });
                    else if (p[0] == "END") SynchronizationCompleted(this, EventArgs.Empty);
                    else if (p[0] == "MSG") Received(p[1], p.Length > 2 ? p[2].Replace("\\n", "\n") : "");
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        private void Received(string contact, string text)
        {
            Conversation c;
            if (!conversations.TryGetValue(contact, out c))
            {
                c = new Conversation(this, contact);
                conversations[contact] = c;
                ConversationCreated(this, new ConversationEventArgs { Conversation = c });
                c.Join();
            }
            c.Receive(text);
        }
    }

    public class Conversation
    {
        public delegate void ContactJoinHandler(Conversation sender, ContactEventArgs e);
        public delegate void MessageReceivedHandler(Conversation sender, MessageEventArgs e);
        public event ContactJoinHandler ContactJoin;
        public event MessageReceivedHandler MessageReceived;
        private Messenger messenger;
        private string contact;

        internal Conversation(Messenger messenger, string contact)
        {
            this.messenger = messenger;
            this.contact = contact;
        }

        public void SendMessage(string text) { messenger.Send("MSG " + contact + " " + text.Replace("\n", "\\n")); }

        internal void Join() { ContactJoin(this, new ContactEventArgs { Contact = new Contact { Name = contact } }); }

        internal void Receive(string text) { MessageReceived(this, new MessageEventArgs { Message = new Message { Text = text } }); }
    }
}

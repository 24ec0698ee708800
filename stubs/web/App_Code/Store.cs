// Shared part of the local web-service stand-ins: the accounts they know (those of the local XMPP
// server, stubs/xmpp/accounts), the signature check, and lists kept as XML files under
// $AGENT_STUBS_RUN/web so that what the client saves is what its queries return.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

public static class Store
{
    static readonly string Root = Environment.GetEnvironmentVariable("AGENT_STUBS") ?? ".";
    static readonly string Data = Path.Combine(Environment.GetEnvironmentVariable("AGENT_STUBS_RUN") ?? "/tmp/agent-stubs", "web");

    /// <summary>user name → password, as registered with the XMPP server.</summary>
    public static Dictionary<string, string> Accounts
    {
        get
        {
            Dictionary<string, string> accounts = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(Root, "xmpp/accounts")))
            {
                string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2) accounts[parts[0]] = parts[1];
            }
            return accounts;
        }
    }

    /// <summary>The client's signature: the hex MD5 of the UTF-8 text, upper case.</summary>
    public static string Md5(string text)
    {
        return Md5Bytes(Encoding.UTF8.GetBytes(text ?? ""));
    }

    /// <summary>The hex MD5 of bytes, upper case.</summary>
    public static string Md5Bytes(byte[] bytes)
    {
        using (MD5 md5 = MD5.Create())
            return BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", "");
    }

    /// <summary>A folder of files kept under the data folder (made if missing).</summary>
    public static string Folder(string name)
    {
        string folder = Path.Combine(Data, name);
        Directory.CreateDirectory(folder);
        return folder;
    }

    public static List<T> Load<T>(string name)
    {
        string file = Path.Combine(Data, name + ".xml");
        lock (typeof(Store))
        {
            if (!File.Exists(file)) return new List<T>();
            using (FileStream fs = File.OpenRead(file))
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(fs);
        }
    }

    public static void Save<T>(string name, List<T> list)
    {
        lock (typeof(Store))
        {
            Directory.CreateDirectory(Data);
            using (FileStream fs = File.Create(Path.Combine(Data, name + ".xml")))
                new XmlSerializer(typeof(List<T>)).Serialize(fs, list);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// WinForms state and Global are shared by the whole process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalvoRix.Tests
{
    /// <summary>
    /// The device stand-in (stubs/device): makes an image, plugs it in through CALVORIX_DEVICE, and
    /// reads back what the program stored there.
    /// </summary>
    public static class Device
    {
        public const int SYS = 0x100, RECORDS = 0x1000, FLASH = 0x41000;

        public static string RepoRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs", "device", "make-image")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        /// <summary>
        /// A fresh program state (no stored devices) with a new device image plugged in; extra
        /// arguments go to make-image (--first Ann, --safe, ...).
        /// </summary>
        public static string Plug(uint serial = 42, int type = 1, int records = 0, params string[] args)
        {
            string img = Path.Combine(Path.GetTempPath(), "calvorix-test-" + serial + ".img");
            string all = string.Format("\"{0}\" \"{1}\" --serial {2} --type {3} --records {4} {5}",
                Path.Combine(RepoRoot, "stubs", "device", "make-image"), img, serial, type, records,
                string.Join(" ", args.Select(a => "\"" + a + "\"")));
            Process p = Process.Start(new ProcessStartInfo("python3", all) { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            Environment.SetEnvironmentVariable("CALVORIX_DEVICE", img);
            return img;
        }

        /// <summary>
        /// Fresh program state: no stored devices, files or pictures, and no device.
        /// </summary>
        public static void Reset()
        {
            Environment.SetEnvironmentVariable("CALVORIX_DEVICE", null);
            string root = Global.getRootPath().TrimEnd('\\');
            foreach (string dir in new[] { "DAT", "RVW", "Pic", "Upgrade", "Download" })
                if (Directory.Exists(Path.Combine(root, dir)))
                    Directory.Delete(Path.Combine(root, dir), true);
            Global.Init();
        }

        /// <summary>
        /// Reset, a device plugged in and read as MainForm.usbPlugged does at start.
        /// </summary>
        public static string Connect(uint serial = 42, int type = 1, int records = 0, params string[] args)
        {
            Reset();
            string img = Plug(serial, type, records, args);
            Global.scsi.CheckUsb();
            Assert.True(Global.sysData.getSysData(true));
            return img;
        }

        public static byte[] Read(string img, int offset, int length)
        {
            byte[] all = File.ReadAllBytes(img);
            byte[] part = new byte[length];
            Array.Copy(all, offset, part, 0, length);
            return part;
        }

        public static void Write(string img, int offset, byte[] data)
        {
            using (FileStream fs = new FileStream(img, FileMode.Open, FileAccess.Write))
            {
                fs.Seek(offset, SeekOrigin.Begin);
                fs.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Stores bytes in the device's system block with a right checksum and reads it again.
        /// </summary>
        public static void Store(string img, int offset, params byte[] bytes)
        {
            byte[] b = Device.SysBlock(img);
            bytes.CopyTo(b, offset);
            ushort sum = 0;
            for (int i = 0; i < 254; i++)
                sum += b[i];
            b[254] = (byte)(sum >> 8);
            b[255] = (byte)sum;
            Device.Write(img, Device.SYS, b);
            Assert.True(Global.sysData.getSysData(true));
        }

        /// <summary>
        /// The stored system block, after checking its checksum.
        /// </summary>
        public static byte[] SysBlock(string img)
        {
            byte[] b = Read(img, SYS, 256);
            ushort sum = 0;
            for (int i = 0; i < 254; i++)
                sum += b[i];
            Assert.Equal(sum, (ushort)(b[254] << 8 | b[255]));
            return b;
        }
    }

    /// <summary>
    /// Answers the modal dialogs a handler opens while the test waits in it: message boxes are
    /// recorded in Shown and closed, and a form of a type given to Answer is closed with that
    /// result. Other forms (progress windows) are left to close themselves.
    /// </summary>
    public class Dialogs : IDisposable
    {
        public readonly List<string> Shown = new List<string>();
        readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        readonly Timer timer = new Timer { Interval = 50 };

        public Dialogs()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        public Dialogs Answer(Type form, DialogResult result)
        {
            return Answer(form, f => f.DialogResult = result);
        }

        /// <summary>
        /// Runs action on the open form of that type, which must close it.
        /// </summary>
        public Dialogs Answer(Type form, Action<Form> action)
        {
            answers[form] = action;
            return this;
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible)
                    continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Shown.Add((string)text.GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }
                else if (answers.ContainsKey(f.GetType()))
                {
                    Shown.Add(f.GetType().Name);
                    answers[f.GetType()](f);
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>
    /// Reaches the private handlers and fields the program joins its pages with.
    /// </summary>
    public static class Priv
    {
        const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object target, string method, params object[] args)
        {
            Type t = target as Type ?? target.GetType();
            for (; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(ALL).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                    return m.Invoke(target is Type ? null : target, args);
            }
            throw new MissingMethodException(method);
        }

        /// <summary>
        /// A handler of the (object, EventArgs) or (object, MouseEventArgs) form, called with a
        /// left click.
        /// </summary>
        public static void Click(object target, string handler, object sender = null)
        {
            Call(target, handler, sender ?? target, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        public static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, ALL);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            throw new MissingFieldException(field);
        }
    }
}

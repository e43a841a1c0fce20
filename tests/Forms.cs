using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// The native libraries keep one shared state per process, so test classes run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Reaches a form's private handlers and fields the way the program's own events do.
    /// </summary>
    static class Forms
    {
        const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo mi = target.GetType().GetMethod(method, ANY);
            try { return mi.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, ANY).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, ANY).SetValue(target, value);
        }

        /// <summary>A fresh folder under the temp directory for one test's files.</summary>
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vt-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}

// Android stand-in (the host and device, which no registry here serves): the Java types that
// gardaRel's Android code calls. Files are files on this machine.
using System;

namespace Java.Lang
{
    /// <summary>
    /// Base of the objects that Android hands across its Java boundary.
    /// </summary>
    public class Object : IDisposable
    {
        public virtual void Dispose()
        {
        }
    }

    public class String : Object
    {
        private readonly string _value;

        public String(string value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return _value;
        }
    }
}

namespace Java.IO
{
    /// <summary>
    /// A path on this machine.
    /// </summary>
    public class File : Java.Lang.Object
    {
        public string Path { get; private set; }

        public File(string path)
        {
            Path = path;
        }

        public File(File dir, string name)
        {
            Path = System.IO.Path.Combine(dir.Path, name);
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(Path); }
        }

        public bool Exists()
        {
            return System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        }

        public bool Mkdirs()
        {
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }
    }
}

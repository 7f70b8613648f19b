// Stand-in for IKVM's java.io: files, their streams and the writers that the project calls, done
// with System.IO.
using System.IO;
using System.Linq;

namespace java.io
{
    public class IOException : java.lang.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }

    public interface FileFilter
    {
        bool accept(File f);
    }

    public class File
    {
        private readonly string _path;

        public File(string pathname)
        {
            if (pathname == null)
                throw new java.lang.NullPointerException();
            _path = pathname;
        }

        public File(File parent, string child)
        {
            if (child == null)
                throw new java.lang.NullPointerException();
            _path = parent == null ? child : Path.Combine(parent._path, child);
        }

        public string getPath()
        {
            return _path;
        }

        public string getName()
        {
            return Path.GetFileName(_path);
        }

        public string getCanonicalPath()
        {
            // Java's getCanonicalPath also resolves symbolic links and can throw IOException,
            // while Path.GetFullPath here only makes the path absolute and normalises it.
            return Path.GetFullPath(_path);
        }

        public bool exists()
        {
            return System.IO.File.Exists(_path) || Directory.Exists(_path);
        }

        public bool isDirectory()
        {
            return Directory.Exists(_path);
        }

        public long length()
        {
            return System.IO.File.Exists(_path) ? new FileInfo(_path).Length : 0L;
        }

        /// <summary>Milliseconds since 1970, or 0 when there is no such file.</summary>
        public long lastModified()
        {
            if (!exists())
                return 0L;
            return (long)(System.IO.File.GetLastWriteTimeUtc(_path) - new System.DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        /// <summary>The files and folders in this folder that the filter accepts, or null when it isn't one.</summary>
        public File[] listFiles(FileFilter filter)
        {
            if (!isDirectory())
                return null;
            // Where the folder can't be read, Directory.GetFileSystemEntries throws here, while
            // Java's listFiles returns null on an I/O error.
            return Directory.GetFileSystemEntries(_path).Select(p => new File(p))
                .Where(f => filter == null || filter.accept(f)).ToArray();
        }

        public override string ToString()
        {
            return _path;
        }
    }

    public class InputStream
    {
        internal Stream Stream { get; set; }

        public void close()
        {
            Stream.Dispose();
        }
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(File file)
        {
            try
            {
                Stream = System.IO.File.OpenRead(file.getPath());
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                // Java throws FileNotFoundException, a subclass of IOException, when the file
                // can't be opened; this stub throws IOException itself.
                throw new IOException(e.Message);
            }
        }
    }

    public class BufferedInputStream : InputStream
    {
        public BufferedInputStream(InputStream input)
        {
            Stream = new BufferedStream(input.Stream);
        }
    }

    public class Writer
    {
        internal TextWriter TextWriter { get; set; }

        public void write(string s)
        {
            TextWriter.Write(s);
        }

        public void close()
        {
            TextWriter.Dispose();
        }
    }

    public class FileWriter : Writer
    {
        public FileWriter(File file)
        {
            try
            {
                TextWriter = new StreamWriter(file.getPath(), false);
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            {
                throw new IOException(e.Message);
            }
        }
    }

    public class BufferedWriter : Writer
    {
        public BufferedWriter(Writer writer)
        {
            TextWriter = writer.TextWriter;
        }
    }
}

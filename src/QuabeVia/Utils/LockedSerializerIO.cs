/*
 * Holds an exclusive lock on one XML file while an object of type T is read from it, edited and
 * written back. Call Open first. It retries the open with a randomized delay while another holder
 * keeps the file locked, then deserializes the contents, or creates a new T when the file is empty
 * or yields nothing. Save rewrites the whole file from the current object. Close or Dispose
 * releases the lock. Object can be read only while the stream is open, and Save does nothing once
 * the stream is closed.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;

namespace QuabeVia.Utils
{
   /// <summary>
   /// The new() constraint lets Open create a fresh T when the file has no usable content.
   /// </summary>
   public class LockedSerializerIO<T> : IDisposable
      where T : class, new()
   {
      private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(T));
      private FileStream _stream;
      private string _fileName;
      private int _retryPeriod = 75;
      private int _retryVariance = 50;
      private int _maxRetries = 200;
      private T _obj = null;

      private FileStream GetStream(string fileName)
      {
         FileStream stream;
         int retries = 0;
         // Seeding from a new Guid keeps instances created close together from producing the same
         // delay sequence.
         Random rand = new Random(Guid.NewGuid().GetHashCode());
         int minVariance = _retryVariance / 2;
         while (true)
         {
            try
            {
               // FileShare.None is what makes this object the only holder of the file until the
               // stream is closed. OpenOrCreate makes a missing file start out empty.
               stream = 
                  new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
               // ok!
               break;
            }
            catch (IOException)
            {
               // The counter is checked before it is incremented, so up to _maxRetries + 1 opens
               // are tried. With 200, that is 201 attempts before the last IOException is
               // rethrown.
               if (retries >= _maxRetries)
               {
                  // failed :(
                  throw;
               }

               // The delay is spread evenly around RetryPeriod. With the defaults, 75 - 25 +
               // Next(50) gives a wait of 50 to 99 ms.
               Thread.Sleep(_retryPeriod - minVariance + rand.Next(_retryVariance));
               retries++;
            }
         }
         return stream;
      }

      public int MaxRetries
      {
         get { return _maxRetries; }
         set { _maxRetries = value; }
      }

      public int RetryPeriod
      {
         get { return _retryPeriod; }
         set { _retryPeriod = value; }
      }

      public int RetryVariance
      {
         get { return _retryVariance; }
         set { _retryVariance = value; }
      }

      public LockedSerializerIO(string fileName)
      {
         if (fileName == null)
         {
            throw new ArgumentNullException("fileName");
         }
         _fileName = fileName;
      }

      public void Open()
      {
         _stream = GetStream(_fileName);
         // A zero-length file, including one just created, skips deserialization.
         if (_stream.Length > 0)
         {
            try
            {
               _obj = Serializer.Deserialize(_stream) as T;
            }
            catch (Exception e)
            {
               // Unreadable content releases the file and is reported to the caller.
               string message = string.Format("Error occured deserializing {0} \n{1}", _fileName, e);
               _stream.Close();
               _stream = null;
               throw new InvalidDataException(message, e);
            }
         }
         // The 'as T' cast turns content that deserializes to some other type into null, so that
         // case also falls back to a new T.
         if (_obj == null)
         {
            _obj = new T();
         }
      }

      public T Object
      {
         get
         {
            Validate();
            return _obj;
         }

         // The setter does not check that the file is open.
         set
         {
            _obj = value;
         }
      }


      private void Validate()
      {
         if (_stream == null)
         {
            throw new InvalidOperationException("Open must be called first.");
         }
      }

      /// <summary>
      /// Writes nothing when Open was never called or the stream was already released by a failed
      /// Open or by Dispose.
      /// </summary>
      public void Save()
      {
         if (_stream == null)
         {
            return;
         }
         try
         {
            // Serialize first so a failure there leaves the file as it was.
            MemoryStream buffer = new MemoryStream();
            Serializer.Serialize(buffer, _obj);
            _stream.Seek(0, SeekOrigin.Begin);
            // Truncating after the seek keeps a shorter document from leaving old trailing bytes
            // in the file.
            _stream.SetLength(0);
            buffer.WriteTo(_stream);
            _stream.Flush();
         }
         catch (Exception e)
         {
            // Errors are passed on to the caller.
            throw new IOException(string.Format("Error occured saving {0} \n{1}", _fileName, e), e);
         }
      }

      public void Close()
      {
         Dispose();
      }

      /// <summary>
      /// Errors from closing the stream are swallowed. The reference is cleared either way, so
      /// calling this again does nothing.
      /// </summary>
      public void Dispose()
      {
         if (_stream != null)
         {
            try
            {
               _fileName = null;
               _stream.Close();
            }
            catch
            {
            }
            _stream = null;
         }
      }
   }
}

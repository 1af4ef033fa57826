/*
 * Saves and loads a value of type T to a file with either BinaryFormatter or XmlSerializer, as
 * static helpers with no shared state. The binary pair swallows write errors silently and shows
 * read errors in a message box. The XML pair reports success as a bool and deletes the file when a
 * step throws. Both load methods need data to be non-null on entry even though they replace it, so
 * callers pass an existing instance that stays unchanged on any early return. Binary loads go
 * through a nested binder that limits which types may be created.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    public class GenericSerialize<T>
    {
        /*Serialize the data to file strfile, it is a general template function.*/
        public static void SerializeData(string strfile, T data)
        {
            // An empty path or null data returns without touching any file; a null path gets past
            // this check, and the exception it causes is swallowed by the catch below.
            if (strfile == "" || data == null)
            {
                return;
            }
            try
            {
                using (FileStream fstream = new FileStream(strfile, FileMode.Create))
                {
                    BinaryFormatter bformatter = new BinaryFormatter();
                    bformatter.Serialize(fstream, data);
                }

            }
            catch (Exception e)
            {

            }
        }

        /*DeSerialize the data from file strfile, it is a general template function.*/
        public static void DeSerializeData(string strfile, ref T data)
        {
            if (strfile == "" || data == null)
            {
                return;
            }
            if (!File.Exists(strfile))
            {
                return;
            }
            try
            {
                using (FileStream fstream = new FileStream(strfile, FileMode.Open))
                {
                    BinaryFormatter bformatter = new BinaryFormatter();
                    // The binder is set before Deserialize so every type named in the stream is
                    // checked; a rejected type throws SerializationException, which lands in the
                    // catch and leaves data as it was.
                    bformatter.Binder = new RestrictedBinder();
                    data = (T)bformatter.Deserialize(fstream);

                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /*Serialize the data to file fileName with XML format, it is a general template function.*/
        public static bool SerializeDataByXML(string fileName, T data)
        {
            if (fileName == null || data == null)
            {
                return false;
            }
            // File.Delete does nothing when the file is missing, so a first save still works.
            File.Delete(fileName);
            FileStream fstream = new FileStream(fileName, FileMode.Create);
            XmlSerializer serilizer = null;
            try
            {
                serilizer = new XmlSerializer(typeof(T));
                serilizer.Serialize(fstream, data);
            }
            catch (Exception e)
            {
                fstream.Close();
                File.Delete(fileName);
                return false;
            }
            finally
            {
                fstream.Close();
            }
            return true;
        }

        /*DeSerialize the data from file strfile with XML format, it is a general template function.*/
        public static bool DeSerializeDataByXML(string fileName, ref T data)
        {
            if (fileName == null || !File.Exists(fileName) || data == null)
            {
                return false;
            }
            FileStream fstream = new FileStream(fileName, FileMode.Open);
            XmlSerializer serilizer = null;
            try
            {
                serilizer = new XmlSerializer(typeof(T));
                data = (T)serilizer.Deserialize(fstream);
            }
            catch (Exception e)
            {
                fstream.Close();
                // A file that cannot be read back as T is deleted, so the next call returns false
                // at the File.Exists check.
                File.Delete(fileName);
                return false;
            }
            finally
            {
                fstream.Close();
            }
            return true;
        }

        /* only allow types from the core library and from the assembly of T */
        sealed class RestrictedBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null for a name it cannot resolve, and that case is
                // rejected the same way as a type from another assembly.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("Type not allowed: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Arrays are judged by their element type, and generics by every type argument as well
            /// as by their own assembly; for example, List&lt;MyItem&gt; passes only if MyItem
            /// comes from T's assembly, since List itself is in the core library.
            /// </summary>
            static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    foreach (Type argument in type.GetGenericArguments())
                    {
                        if (!IsAllowed(argument))
                        {
                            return false;
                        }
                    }
                }
                Assembly assembly = type.Assembly;
                return assembly == typeof(object).Assembly || assembly == typeof(T).Assembly;
            }
        }
    } // end of class GenericSerialize<T>
}

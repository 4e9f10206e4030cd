using System;

namespace TORTEZA.FileSystemItems
{
    public class ObjectConverter
    {
        /// <summary>
        /// Converts the class object to the string.
        /// NOTE:     Surprisingly File path does not contain any space between directories,
        ///             we are still replacing any space if it comes to that.
        /// </summary>
        /// <param name="p_strSourceFilePath">File Path</param>
        /// <param name="p_Object">Attribute Information Object</param>
        /// <returns>String containing file path followed by base class type followed by serialized string info</returns>
        public string ObjectToString(string p_strSourceFilePath, object p_Object)
        {
            string l_strSerializedObject = null;
            string l_strBaseClassType = null;
            string l_strSerializedHex = null;
            System.IO.MemoryStream l_MemoryStrem = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter l_BinaryFormatter = null;
            byte[] l_bytArrary = null;

            if (p_Object == null || String.IsNullOrEmpty(p_strSourceFilePath))
                return l_strSerializedObject;

            try
            {
                p_strSourceFilePath = p_strSourceFilePath.Replace(" ", "%20");
                l_strBaseClassType = p_Object.GetType().ToString().ToLower();

                //Create the memory stream which will have all the serialized information...
                l_MemoryStrem = new System.IO.MemoryStream();

                //Create the binary formattor use to convert the memory strum in class object...
                l_BinaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                //Serialize the information...
                l_BinaryFormatter.Serialize(l_MemoryStrem, p_Object);

                //Reset the value as position..
                l_MemoryStrem.Position = 0;

                //Extract the byte from memory stream...
                l_bytArrary = new byte[l_MemoryStrem.Length];
                l_MemoryStrem.Read(l_bytArrary, 0, (int)l_MemoryStrem.Length);

                //Convert the hex array in string...
                l_strSerializedHex = BitConverter.ToString(l_bytArrary).Replace("-", String.Empty);

                //Form the value that needs to be returned
                l_strSerializedObject = p_strSourceFilePath + "," + l_strBaseClassType + "," + l_strSerializedHex;
            }
            catch (Exception) { }

            return l_strSerializedObject;
        }

        /// <summary>
        /// Convert the serialized string to class object
        /// </summary>
        /// <param name="p_String">Serialized String</param>
        /// <returns>Object</returns>
        public object StringToObject(string p_String)
        {
            string l_strSerializedObject = null;
            System.IO.MemoryStream l_MemoryStrem = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter l_BinaryFormatter = null;
            byte[] l_btArray = null;
            object objObject = null;

            if (String.IsNullOrEmpty(p_String))
                return objObject;

            try
            {
                //Retrieve the Serialized Object String...
                l_strSerializedObject = p_String.Substring(p_String.LastIndexOf(",") + 1);

                //Convert the string into byte array...
                l_btArray = HexStringToByteArray(l_strSerializedObject);

                //Create the memory stream which will have all the serialized information...
                l_MemoryStrem = new System.IO.MemoryStream(l_btArray);

                //Create the binary formattor use to convert the memory strum in class object...
                l_BinaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                //DeSerialize the obbject...
                objObject = l_BinaryFormatter.Deserialize(l_MemoryStrem);
            }
            catch (Exception) { }

            return objObject;
        }

        /// <summary>
        /// Extracts the file path.
        /// </summary>
        /// <param name="p_String">Marned String Object</param>
        /// <returns>File path</returns>
        public string GetSourceFilePath(string p_String)
        {
            if (String.IsNullOrEmpty(p_String))
                return String.Empty;

            //The file path ends at the comma before the class type, so a comma inside the path stays...
            int l_iPathEnd = p_String.LastIndexOf(",", Math.Max(p_String.LastIndexOf(",") - 1, 0));
            return l_iPathEnd < 0 ? String.Empty : p_String.Substring(0, l_iPathEnd);
        }

        /// <summary>
        /// Converts the hex string of the serialized information into bytes.
        /// </summary>
        /// <param name="Hex">Serialized string</param>
        /// <returns>Byte array</returns>
        private byte[] HexStringToByteArray(string Hex)
        {
            //Create the array of p_Hex length's half
            byte[] l_btArray = new byte[Hex.Length / 2];

            // value to be used to convert the letters
            int[] l_iarValue = new int[] {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 0, 0, 0, 0, 0, 0, 10,
              11, 12, 13, 14, 15 };

            //converting string to byte array
            try
            {
                for (int x = 0, i = 0; i < Hex.Length; i += 2, x += 1)
                {
                    l_btArray[x] = (byte)((l_iarValue[Char.ToUpper(Hex[i + 0]) - '0'] << 4) |
                      ((l_iarValue[Char.ToUpper(Hex[i + 1]) - '0'])));
                }
            }
            catch { }

            //return the result
            return l_btArray;
        }
    }
}

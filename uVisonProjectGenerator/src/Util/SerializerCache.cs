/*
 * Hands out one XmlSerializer per type, cached by full type name in a static Hashtable under a
 * lock. Before building a new serializer, it removes the variable spelled exactly "Path" when more
 * than one environment variable is named path in any casing.
 */
using System;
using System.Collections;
using System.Xml.Serialization;


namespace uVisonProjectGenerator.Util
{
    
#region Imports

#endregion

#region Classes

/// <summary>
/// Summary description for SerializerCache.
/// </summary>
  internal class SerializerCache
  {
    private static Hashtable hash = new Hashtable();
    public static XmlSerializer GetSerializer(Type type)
    {
      string key = type.FullName;
      XmlSerializer serializer = null;
      lock (hash)
      {        
        serializer = hash[key] as XmlSerializer;
        if (serializer == null)
        {
          IDictionary strings = Environment.GetEnvironmentVariables();
          int pathCount = 0;
          DictionaryEntry tempPath = new DictionaryEntry();
          foreach (DictionaryEntry variable in strings)
          {
            if (variable.Key.ToString().ToLower().Equals("path"))
            {
              pathCount++;
              if (variable.Key.ToString().Equals("Path"))
                tempPath = variable;
            }
          }

          // Setting the value to null deletes the variable for this process only. Nothing is
          // removed when no variable is spelled exactly Path.
          if (pathCount > 1 && tempPath.Key!=null)
          {
            Environment.SetEnvironmentVariable(tempPath.Key.ToString(), null);
          }

          serializer = new XmlSerializer(type);
          hash[key] = serializer;
        }
      }
      return serializer;
    }
  }
  
#endregion
}

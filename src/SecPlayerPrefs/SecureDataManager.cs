/*
 * Stores one object of type T under a SecurePlayerPrefs key as UTF-8 XML. The constructor loads it
 * at once, or a new T when the key is absent. Save serializes the given object under the same key
 * and flushes the prefs.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SecPlayerPrefs
{
  public class SecureDataManager<T> where T : new()
  {
    private T stats;
    private string key;

    public SecureDataManager( string filename )
    {
      key = filename;
      // Get returns the object loaded here; Save writes its argument without replacing this field.
      stats = Load( );
    }

    public T Get( )
    {
      return stats;
    }

    private T Load( )
    {
      if ( !SecurePlayerPrefs.HasKey( key ) )
      {
        return new T( );
      }

      string datas = SecurePlayerPrefs.GetString( key, string.Empty );
      T result = DeserializeObject( datas );

      return result;

    }

    public void Save( T stats )
    {
      string data = SerializeObject( stats );
      SecurePlayerPrefs.SetString( key, data );
      SecurePlayerPrefs.Save( );
    }

    private string SerializeObject( T pObject )
    {
      string XmlizedString = null;
      MemoryStream memoryStream = new MemoryStream( );
      XmlSerializer xs = new XmlSerializer( typeof( T ) );
      XmlTextWriter xmlTextWriter = new XmlTextWriter( memoryStream, Encoding.UTF8 );
      xs.Serialize( xmlTextWriter, pObject );
      // BaseStream is the memory stream the writer wraps, so its bytes hold the serialized XML.
      memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
      XmlizedString = UTF8ByteArrayToString( memoryStream.ToArray( ) );
      return XmlizedString;
    }

    private T DeserializeObject( string pXmlizedString )
    {
      XmlSerializer xs = new XmlSerializer( typeof( T ) );
      MemoryStream memoryStream = new MemoryStream( StringToUTF8ByteArray( pXmlizedString ) );
      XmlReaderSettings settings = new XmlReaderSettings( );
      // Reading rejects DTDs and resolves no external resources.
      settings.DtdProcessing = DtdProcessing.Prohibit;
      settings.XmlResolver = null;
      using ( XmlReader xmlReader = XmlReader.Create( memoryStream, settings ) )
      {
        return (T)xs.Deserialize( xmlReader );
      }
    }

    private static string UTF8ByteArrayToString( byte[] characters )
    {

      UTF8Encoding encoding = new UTF8Encoding( );
      string constructedString = encoding.GetString( characters );
      return ( constructedString );
    }

    private static byte[] StringToUTF8ByteArray( string pXmlString )
    {
      UTF8Encoding encoding = new UTF8Encoding( );
      byte[] byteArray = encoding.GetBytes( pXmlString );
      return byteArray;
    }
  }
}

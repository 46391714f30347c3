/*
 * Stores strings in PlayerPrefs as base64 of a 16-byte IV followed by AES-CBC ciphertext, and
 * reads them back by splitting at the same offset. The key is the 32-byte SHA-256 hash of a
 * constant, so AES runs with a 256-bit key. Each Aes.Create draws a new random IV.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace SecPlayerPrefs
{
  /// <summary>
  /// PlayerPrefs with the values encrypted (AES, a fresh IV before each value).
  /// </summary>
  public static class SecurePlayerPrefs
  {
    static readonly byte[] secret = SHA256.HashData( Encoding.UTF8.GetBytes( "Hedron.SecurePlayerPrefs" ) );
    /// <summary>
    /// AES's block size, so the IV prefix is always 16 bytes.
    /// </summary>
    const int ivLength = 16;

    public static bool HasKey( string _key )
    {
      return PlayerPrefs.HasKey( _key );
    }

    public static string GetString( string _key, string _default )
    {
      // A missing key returns the default without decrypting; a value written through plain
      // PlayerPrefs fails to decode and throws.
      if ( !HasKey( _key ) ) return _default;

      byte[] data = Convert.FromBase64String( PlayerPrefs.GetString( _key ) );
      using ( Aes aes = Aes.Create( ) )
      {
        aes.Key = secret;
        // Bytes 0 to 15 are the IV and the rest is ciphertext; damaged data usually fails the
        // padding check and throws.
        return Encoding.UTF8.GetString( aes.DecryptCbc( data.AsSpan( ivLength ), data.AsSpan( 0, ivLength ) ) );
      }
    }

    public static void SetString( string _key, string _value )
    {
      using ( Aes aes = Aes.Create( ) )
      {
        aes.Key = secret;
        // EncryptCbc pads with PKCS7, so a 5-byte value gives 16 bytes of ciphertext and 32 bytes
        // stored before base64.
        byte[] cipher = aes.EncryptCbc( Encoding.UTF8.GetBytes( _value ), aes.IV );
        byte[] data = new byte[ ivLength + cipher.Length ];
        aes.IV.CopyTo( data, 0 );
        cipher.CopyTo( data, ivLength );
        PlayerPrefs.SetString( _key, Convert.ToBase64String( data ) );
      }
    }

    public static void Save( )
    {
      PlayerPrefs.Save( );
    }
  }
}

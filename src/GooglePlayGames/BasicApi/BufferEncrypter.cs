namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Function to encrypt a given byte[] array.
    /// The function takes two args:
    /// bool : indicates if the data is to be encrypted(true)/decrypted(false)
    /// byte [] : the data to be encrypted
    /// and returns the encrypted/decrypted data.
    /// </summary>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}

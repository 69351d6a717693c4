using System;
using System.Runtime.Serialization;

namespace ICSharpCode.SharpZipLib {
  ///<summary>
  /// SharpZipBaseException represents exceptions specific to SharpZipLib
  ///</summary>
  [Serializable]
  public class SharpZipBaseException : ApplicationException {

    /// <summary> 
    /// Initialise a new instance of <see cref="SharpZipBaseException"></see>. 
    /// </summary> 
    public SharpZipBaseException() : base() { }

    ///<summary>
    /// Initializes a new instance of the <see cref="SharpZipBaseException"></see> class with a specified error message.
    ///</summary>
    ///<param name="message"></param>
    public SharpZipBaseException(string message) : base(message) { }

    ///<summary>
    /// Initializes a new instance of the <see cref="SharpZipBaseException"></see> class with a specified 
    /// error message and a reference to the inner exception that is the cause of this exception.
    ///</summary>
    ///<param name="message"></param>
    ///<param name="innerException"></param>
    public SharpZipBaseException(string message, Exception innerException) : base(message, innerException) { }

    ///<summary>
    /// Initializes a new instance of the <see cref="SharpZipBaseException"></see> class with serialized data.
    ///</summary>
    ///<param name="info"></param>
    ///<param name="context"></param>
    protected SharpZipBaseException(SerializationInfo info, StreamingContext context) : base(info, context) {
    }
  }
}

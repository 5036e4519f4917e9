/*
 * Lists IO exception codes, including one for failing to create a file from a stream.
 */
namespace Cedar.IO {

	internal enum IOExceptionCode {
		
		CreateFileFromStreamFailed = 0,
	}
}

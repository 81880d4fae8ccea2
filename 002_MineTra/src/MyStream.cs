using System;
using System.IO;

namespace MineTra
{
class MyStream
{
  const string FILE_NAME = "Test.data";

  public static void Main()
  {
    // Check to see if FILE_NAME already exists,
    // because we do not want to overwrite it:

    if (File.Exists(FILE_NAME) == true)
      Console.WriteLine( "{0} already exists!", FILE_NAME );
    else
    {
      // CreateNew throws if the file appeared after the Exists check.
      FileStream outFile = new FileStream(FILE_NAME, FileMode.CreateNew);
      BinaryWriter bw = new BinaryWriter(outFile);

      // Writes eleven Int32 values, 0 through 10, each as 4 little-endian bytes, so the file is 44
      // bytes long.
      for (int i = 0; i <= 10; i++)
        bw.Write(i);

      bw.Close();
      outFile.Close();

      // Now, read the file back and display its contents:

      FileStream inFile =
        new FileStream(FILE_NAME, FileMode.Open, FileAccess.Read);
      BinaryReader br = new BinaryReader(inFile);

      // Must read exactly as many Int32 values as were written; one more throws
      // EndOfStreamException.
      for (int i = 0; i <= 10; i++)
        Console.WriteLine(br.ReadInt32());

      br.Close();
      inFile.Close();
    }
  }
}
}

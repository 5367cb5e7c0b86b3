/*
 * Minifies CSS and JavaScript with the YUI compressor, taking either one file or a whole directory
 * tree and writing results into an existing output directory. Main checks the arguments and
 * dispatches; CompressDirectory walks folders recursively, mirrors each non-hidden subfolder in
 * the output, and passes matching files to CompressFile.
 */
using System;
using System.IO;
using Yahoo.Yui.Compressor;

namespace YUICompressor
{
	class Program
	{
		public static void Main(string[] args)
		{
			// args[0] is the file or directory to minify and args[1] the output directory; fewer
			// than two arguments throws here.
			var pathToMinify = args[0];
			var outputPath = args[1];
			if (!Directory.Exists(outputPath))
			{
				throw new ArgumentException(string.Format("The output directory '{0}' doesn't exist", outputPath));
			}

			if (Directory.Exists(pathToMinify))
			{
				CompressDirectory(pathToMinify, outputPath);
			}
			else if (File.Exists(pathToMinify))
			{
				CompressFile(pathToMinify, outputPath);
			}
			else
			{
				throw new ArgumentException(string.Format("{0} isn't a known directory or file", pathToMinify));
			}
		}

		public static void CompressDirectory(string root, string outputDirectory)
		{
			Console.WriteLine("Compressing all .js files within: " + root);

			// Compress all files
			var allFiles = Directory.GetFiles(root);
			for(var i = 0; i < allFiles.Length;i++)
			{
				var file = allFiles[i];
				// The suffix is tested without a dot, so a name such as "x.scss" also matches.
				if (file.ToLowerInvariant().EndsWith("css") ||
					file.ToLowerInvariant().EndsWith("js"))
				{
					CompressFile(file, outputDirectory);
				}
			}

			// Recursively deal with other root directories
			var dirs = Directory.GetDirectories(root);
			for(var i = 0; i < dirs.Length;i++)
			{
				var dir = dirs[i];
				var dirInfo = new DirectoryInfo(dir);
				if ((dirInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
				{
					continue; // Don't compress hidden folders
				}
				// For example, root "src", dir "src\lib" and output "out" give "out\lib\".
				var outputPath = outputDirectory + dir.Substring(root.Length) + "\\";
				Directory.CreateDirectory(outputPath);
				CompressDirectory(dir, outputPath);
			}

		}

		public static void CompressFile(string file, string outputDirectory)
		{
			var fileName = Path.GetFileName(file);
			Console.WriteLine("Compressing file: " + fileName);

			// The source is read and compressed before the writer is opened, so compressing in
			// place doesn't empty it; an existing output file is overwritten.
			string result;
			using (var sr = new StreamReader(file))
			{
				// Any file not ending in "css" is compressed as JavaScript.
				if (fileName.ToLowerInvariant().EndsWith("css"))
				{
					result = CssCompressor.Compress(sr.ReadToEnd());
				}
				else
				{
					result = JavaScriptCompressor.Compress(sr.ReadToEnd(), false);
				}
			}
			using (var streamWriter = new StreamWriter(Path.Combine(outputDirectory, fileName)))
			{
				streamWriter.Write(result);
			}

		}

	}
}

/*
 * Runs YUICompressor.Program.Main on a throwaway tree: its first argument is one file or a folder,
 * and its second is an existing output folder. A folder is walked with its subfolders mirrored,
 * and only minified .css and .js files are written. xUnit builds a new instance per test, so each
 * test gets a fresh tree that Dispose deletes.
 */
using System;
using System.IO;
using Xunit;

namespace JalviBex.Tests
{
    public class CompressorTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string _input;
        private readonly string _output;

        public CompressorTests()
        {
            _input = Path.Combine(_root, "in");
            _output = Path.Combine(_root, "out");
            // Besides the nested lib folder to mirror, the dot-named folder and the .txt file are
            // there to be skipped.
            Directory.CreateDirectory(Path.Combine(_input, "lib"));
            Directory.CreateDirectory(Path.Combine(_input, ".hidden"));
            Directory.CreateDirectory(_output);
            File.WriteAllText(Path.Combine(_input, "site.css"), "/* note */\nbody {\n  color : red;\n}\n");
            File.WriteAllText(Path.Combine(_input, "lib", "app.js"), "// note\nfunction add(first, second) {\n  return first + second;\n}\nwindow.add = add;\n");
            File.WriteAllText(Path.Combine(_input, ".hidden", "secret.js"), "var a = 1;");
            File.WriteAllText(Path.Combine(_input, "readme.txt"), "text");
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        [Fact]
        public void MinifiesOneCssAndOneJsFile()
        {
            // A single file lands directly in the output folder, so app.js is written to
            // out/app.js and not under out/lib.
            YUICompressor.Program.Main(new[] { Path.Combine(_input, "site.css"), _output });
            YUICompressor.Program.Main(new[] { Path.Combine(_input, "lib", "app.js"), _output });

            Assert.Equal("body{color:#f00}", File.ReadAllText(Path.Combine(_output, "site.css")));
            Assert.Equal("function add(n,t){return n+t}window.add=add", File.ReadAllText(Path.Combine(_output, "app.js")));
        }

        [Fact]
        public void CompressesInPlaceWithoutLosingTheSource()
        {
            var refused = Path.Combine(_input, "refused.js");
            // This doesn't parse, so the minifier reports errors and Main throws before writing
            // anything.
            File.WriteAllText(refused, "var = ;");
            YUICompressor.Program.Main(new[] { Path.Combine(_input, "site.css"), _input });
            Assert.Throws<InvalidOperationException>(() => YUICompressor.Program.Main(new[] { refused, _input }));

            // Written in place, site.css is replaced by its minified form while the refused file
            // keeps its source.
            Assert.Equal("body{color:#f00}", File.ReadAllText(Path.Combine(_input, "site.css")));
            Assert.Equal("var = ;", File.ReadAllText(refused));
        }

        [Fact]
        public void MinifiesFolderTreeSkippingHiddenFoldersAndOtherFiles()
        {
            YUICompressor.Program.Main(new[] { _input, _output });

            Assert.Equal("body{color:#f00}", File.ReadAllText(Path.Combine(_output, "site.css")));
            Assert.Equal("function add(n,t){return n+t}window.add=add", File.ReadAllText(Path.Combine(_output, "lib", "app.js")));
            // No copy of the .hidden folder and no readme.txt appear in the output.
            Assert.Equal(new[] { Path.Combine(_output, "lib") }, Directory.GetDirectories(_output));
            Assert.Equal(new[] { Path.Combine(_output, "site.css") }, Directory.GetFiles(_output));
        }

        [Fact]
        public void RefusesMissingOutputFolderAndUnknownInput()
        {
            var missing = Path.Combine(_root, "missing");
            // The output folder is checked even when the input is valid, and a missing input gets
            // its own message.
            var error = Assert.Throws<ArgumentException>(() => YUICompressor.Program.Main(new[] { _input, missing }));
            Assert.Equal("The output directory '" + missing + "' doesn't exist", error.Message);
            error = Assert.Throws<ArgumentException>(() => YUICompressor.Program.Main(new[] { missing, _output }));
            Assert.Equal(missing + " isn't a known directory or file", error.Message);
        }
    }
}

/*
 * Runs Plugin.Main in-process with console output and error captured, then compares the printed
 * trees after a plain start, after dropping an existing item, and after dropping a name that
 * matches no item.
 */
using System;
using System.IO;
using SilverlightApplication1;
using Xunit;

namespace Tests
{
    public class PluginTests
    {
        private const string Items = "Item 0: Item 0.0, Item 0.1, Item 0.2, Item 0.3, Item 0.4; Item 1: Item 1.0, Item 1.1, Item 1.2, Item 1.3, Item 1.4; Item 2: Item 2.0, Item 2.1, Item 2.2, Item 2.3, Item 2.4; Item 3: Item 3.0, Item 3.1, Item 3.2, Item 3.3, Item 3.4; Item 4: Item 4.0, Item 4.1, Item 4.2, Item 4.3, Item 4.4\n";

        private readonly StringWriter error = new StringWriter();

        private string Start(params string[] args)
        {
            // Fixing NewLine to "\n" keeps the expected strings the same on platforms whose
            // default line end is "\r\n".
            StringWriter output = new StringWriter { NewLine = "\n" };
            Console.SetOut(output);
            Console.SetError(this.error);
            Plugin.Main(args);
            return output.ToString();
        }

        [Fact]
        public void StartFillsTheLeftTreeAndLeavesTheRightEmpty()
        {
            // An empty right tree still prints one line, so the output ends with a bare "\n".
            Assert.Equal(Items + "\n", this.Start());
        }

        [Fact]
        public void DropCopiesTheItemWithItsChildrenAndTheLeftTreeKeepsIt()
        {
            Assert.Equal(Items + "Item 2: Item 2.0, Item 2.1, Item 2.2, Item 2.3, Item 2.4\n", this.Start("Item 2"));
        }

        [Fact]
        public void DropOfNoItemIsReportedToThePageAndChangesNoTree()
        {
            // "Item 9" matches none of the five items, so FirstOrDefault gives null and the drop
            // carries a null item.
            Assert.Equal(Items + "\n", this.Start("Item 9"));
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application", this.error.ToString());
        }
    }
}

/*
 * Tests Invoke's dotted-path member lookup over a small linked Node type, and the IJson extension
 * methods for JSON text and deep cloning of a data-contract class.
 */
using System.Reflection;
using System.Runtime.Serialization;
using Xunit;

namespace SylaBex.Tests
{
    public class ReflectionJsonTests
    {
        public class Node
        {
            public string Tag;
            public string Name { get; set; }
            public Node Next { get; set; }
            public Node Self() { return this; }
            public void Touch() { }
        }

        static Node Chain()
        {
            return new Node { Name = "a", Next = new Node { Name = "b", Tag = "t", Next = new Node { Name = "c" } } };
        }

        [Fact]
        public void GetMember_WalksPropertyMethodField()
        {
            Node n = Chain();
            // The path passes through a property, a parameterless method and a field; the result
            // holds the final value, the object it was read from and the value's type.
            var r = Invoke.GetMember(n, "Next.Self.Tag");
            Assert.Equal("t", r.Value);
            Assert.Same(n.Next, r.Object);
            Assert.Equal(typeof(string), r.ValueType);
        }

        /// <summary>
        /// A missing member, a path through a void method and an empty path all give null rather
        /// than throwing.
        /// </summary>
        [Theory]
        [InlineData("Missing")]
        [InlineData("Touch.Name")]
        [InlineData("")]
        public void GetMember_NullWhenPathBreaks(string path)
        {
            Assert.Null(Invoke.GetMember(Chain(), path));
        }

        const BindingFlags Get = BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty;

        /// <summary>
        /// A trailing dot stops at the last named member, and stepping past the chain's null end
        /// gives null instead of an exception.
        /// </summary>
        [Theory]
        [InlineData("Next.Next.Name", "c")]
        [InlineData("Next.", "b")]
        [InlineData("Next.Next.Next.Name", null)]
        public void InvokeMember_WalksDottedPath(string path, string expectedName)
        {
            object o = Invoke.InvokeMember(typeof(Node), path, Get, null, Chain(), null);
            Assert.Equal(expectedName, o is Node ? ((Node)o).Name : (string)o);
        }

        [DataContract]
        public class Person : IJson
        {
            [DataMember] public string Name;
            [DataMember] public int Age;
            public string Skip;
        }

        [Fact]
        public void Json_ToJsonAndParse()
        {
            // Only DataMember fields appear, so Skip is left out, and the expected text lists Age
            // before Name.
            Assert.Equal("{\"Age\":3,\"Name\":\"Ann\"}", new Person { Name = "Ann", Age = 3, Skip = "s" }.ToJson());
            Person p = "{\"Age\":4,\"Name\":\"Bo\"}".ParseJSON<Person>();
            Assert.Equal("Bo", p.Name);
            Assert.Equal(4, p.Age);
        }

        [Fact]
        public void Json_DeepCloneCopiesDataMembersOnly()
        {
            var src = new Person { Name = "Ann", Age = 3, Skip = "s" };
            Person c = src.DeepClone<Person>();
            Assert.NotSame(src, c);
            Assert.Equal("Ann", c.Name);
            Assert.Equal(3, c.Age);
            // Skip has no DataMember attribute, so the clone carries only the data-contract
            // members and leaves Skip null.
            Assert.Null(c.Skip);
        }
    }
}

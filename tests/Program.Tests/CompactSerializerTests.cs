using System;
using System.Collections.Generic;
using System.Drawing;
using ESPlus.Serialization;
using Xunit;

namespace Program.Tests
{
    public class CompactSerializerTests
    {
        public class Member
        {
            public string Name { get; set; }
            public int Level { get; set; }
        }

        public class RoomContract
        {
            public string RoomID { get; set; }
            public int Count { get; set; }
            public DateTime Created { get; set; }
            public Color Tint { get; set; }
            public List<string> Tags { get; set; }
            public Dictionary<string, int> Scores { get; set; }
            public Member Owner { get; set; }
            public Member Deputy { get; set; }
            public string Note { get; set; }
        }

        [Fact]
        public void RoundTripsAFilledContract()
        {
            RoomContract sent = new RoomContract
            {
                RoomID = "room-1",
                Count = 42,
                Created = new DateTime(2026, 1, 2, 3, 4, 5),
                Tint = Color.FromArgb(10, 20, 30),
                Tags = new List<string> { "a", "bc" },
                Scores = new Dictionary<string, int> { { "x", 1 }, { "y", 2 } },
                Owner = new Member { Name = "ann", Level = 3 },
            };
            byte[] wire = CompactPropertySerializer.Default.Serialize(sent);
            RoomContract got = CompactPropertySerializer.Default.Deserialize<RoomContract>(wire, 0);

            Assert.Equal("room-1", got.RoomID);
            Assert.Equal(42, got.Count);
            Assert.Equal(sent.Created, got.Created);
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), got.Tint.ToArgb());
            Assert.Equal(new[] { "a", "bc" }, got.Tags);
            Assert.Equal(2, got.Scores["y"]);
            Assert.Equal("ann", got.Owner.Name);
            Assert.Equal(3, got.Owner.Level);
            Assert.Null(got.Deputy);
            Assert.Null(got.Note);
        }

        [Fact]
        public void ReadsAContractAtAnOffset()
        {
            byte[] wire = CompactPropertySerializer.Default.Serialize(new Member { Name = "bo", Level = 7 });
            byte[] framed = new byte[wire.Length + 5];
            Array.Copy(wire, 0, framed, 5, wire.Length);
            Member got = CompactPropertySerializer.Default.Deserialize<Member>(framed, 5);
            Assert.Equal("bo", got.Name);
            Assert.Equal(7, got.Level);
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ESPlus.Serialization;
using Lists;
using Resolution;
using RoomCommands;
using VeldeLia;
using Xunit;
using ZenroNex.Controls;
using static Program.Tests.Ui;

namespace Program.Tests
{
    /// <summary>
    /// The card game behind the logon: the hall's seats, the table window the hall opens,
    /// and the rules its hints and computer players follow.
    /// </summary>
    [Collection("client")]
    public class CardPlayTests : IDisposable
    {
        private readonly RecordingEngine engine;
        private readonly RoomCommandHandler handler;

        public CardPlayTests()
        {
            this.engine = new RecordingEngine("7");
            this.handler = LogOn(this.engine, new TBUser { UserID = "7", Name = "seven" });
            this.handler.GetCurrentUser().CurrentBelongRoom = new UserBelongRoom { RoomID = "r1", UserID = "7", MemberVip = MemberVIP.Guest };
            this.handler.AccountInfo = new AccountInfo { UserID = "7", FabuPoint = 20 };
        }

        public void Dispose()
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                form.Close();
            }
            DropHandler();
        }

        /// <summary>The hall in room d2 (258, 191, 250): table 0 has user 2 at seat 0, table 1 no user list.</summary>
        private DouDizhuTable.GameRoomControl Hall()
        {
            var hall = new DouDizhuTable.GameRoomControl();
            hall.CreateControl();
            this.handler.Push(258, new List<DDZRoom> { new DDZRoom { DDZRoomID = "d2", DDZRoomType = DDZRoomType.DDZ20, PeopleCount = 3 } });
            Set(hall, "m_SelectedRoom", Get<ESBasic.ObjectManagement.Managers.ObjectManager<string, DDZRoom>>(hall, "m_DDZRoomManager").Get("d2"));
            Click(hall, "EnterRoomMenuItem_Click");
            var two = new DDZUserItem { UserID = "2", Nick = "two", DDZRoomID = "d2", SeatIndex = 0 };
            this.handler.Push(250, new List<DDZZhuoItem> { new DDZZhuoItem { DDZRoomID = "d2", ZhuoIndex = 0, DDZUserItems = new List<DDZUserItem> { two } }, new DDZZhuoItem { DDZRoomID = "d2", ZhuoIndex = 1 } });
            return hall;
        }

        private static Packets2.PageView Seat(DouDizhuTable.GameRoomControl hall, int table, int seat)
        {
            return Get<ItemList.ItemListView>(hall, "DDZRoomDataGridView").GetItems()[table].GetItems()[seat];
        }

        /// <summary>The table window the hall opens, shown, once the join of table 0, seat 1, is answered (251).</summary>
        private App.Ui.MainForm Table(DouDizhuTable.GameRoomControl hall)
        {
            Get<ItemList.ItemListView>(hall, "DDZRoomDataGridView").SetClickTarget(Seat(hall, 0, 1));
            this.handler.Push(251, new JionOrExitDDZZhuoResultPacket { DDZRoomID = "d2", IsOK = true, DDZUserItems = new List<DDZUserItem> { new DDZUserItem { UserID = "2", Nick = "two", SeatIndex = 0 }, new DDZUserItem { UserID = "7", SeatIndex = 1 } } });
            var table = (App.Ui.MainForm)this.handler.PendingForm;
            table.Show();
            return table;
        }

        // The table window: a seated player's chat (262: sender id, then content) shows in the
        // table's log; once a round is started, what the user types goes to the table as 262; the
        // exit sends the leave (251), the packet the join sent.
        [Fact]
        public void TableWindowChatsWithTheTableAndLeaves()
        {
            using (var hall = Hall())
            {
                App.Ui.MainForm table = Table(hall);
                var content = CompactPropertySerializer.Default.Serialize(new ChatBoxContent { Text = "hi" });
                this.handler.DispatchPacket("server", 262, BitConverter.GetBytes(2).Concat(content).ToArray());
                Assert.EndsWith("hi", Get<TextBox>(table, "currentItem").Text);

                Click(table, "HandleClosing");
                Get<TextBox>(table, "outputPath").Text = "hello";
                Click(table, "BuildReport");
                byte[] sent = this.engine.SentMessages.FindLast(m => m.Type == 262).Body;
                Assert.Equal(7, BitConverter.ToInt32(sent, 0));
                Assert.Equal("hello", CompactPropertySerializer.Default.Deserialize<ChatBoxContent>(sent, 4).Text);

                Click(table, "HandleExitClick");
                Assert.Equal(2, this.engine.Count(251));
                JionOrExitHSZhuoPacket leave = this.engine.Last<JionOrExitHSZhuoPacket>(251);
                Assert.Equal(new object[] { "d2", 0, 1 }, new object[] { leave.HSRoomID, leave.ZhuoIndex, leave.SeatIndex });
            }
        }

        /// <summary>The table window with a round started: the user bids 3 and has the lead.</summary>
        private App.Ui.MainForm Round(DouDizhuTable.GameRoomControl hall)
        {
            App.Ui.MainForm table = Table(hall);
            Click(table, "HandleClosing");
            Pump(() => Get<Control>(table, "flagThree").Visible);
            Get<Button>(table, "flagThree").PerformClick();
            Pump(() => Get<Control>(table, "contextMenu").Visible);
            return table;
        }

        /// <summary>The values the seat holds at least twice, lowest first.</summary>
        private static IEnumerable<int> Pairs(WorkflowRunner seat)
        {
            return seat.GetCompleted().Cast<int>().GroupBy(v => v).Where(g => g.Count() >= 2).Select(g => g.Key).OrderBy(v => v);
        }

        private static int Value(App.Ui.MainForm table, int card)
        {
            return ((ImageStrip.ImageRecord)Get<object[]>(table, "cardData")[card]).GetColumn();
        }

        private static PictureBox Card(App.Ui.MainForm table, int card)
        {
            return Get<PictureBox[]>(table, "cardControls")[card];
        }

        // A round on the table window: the user bids 3 and leads a pair; the computer seats
        // answer with a higher pair, and the hint raises a higher pair than theirs when the hand
        // holds one.
        [Fact]
        public void RoundAnswersAPairWithAHigherPair()
        {
            using (var hall = Hall())
            using (var modal = new ModalWatcher())
            {
                App.Ui.MainForm table = Round(hall);
                WorkflowRunner me = Get<WorkflowRunner>(table, "alphabet");
                WorkflowRunner[] others = { Get<WorkflowRunner>(table, "dataSource"), Get<WorkflowRunner>(table, "dealerCards") };
                int lead = Pairs(me).First(v => others.Any(seat => Pairs(seat).Any(higher => higher > v)));
                // The three kept cards come up raised; a click lowers or raises a card.
                int[] pair = me.GetPending().Cast<int>().Where(id => Value(table, id) == lead).Take(2).ToArray();
                foreach (int id in me.GetPending().Cast<int>().Where(id => pair.Contains(id) != (Card(table, id).Top == 545)).ToList())
                {
                    Call(table, "UpdatePictureState", Card(table, id), EventArgs.Empty);
                }
                Click(table, "RebuildPageGrid");
                Pump(() => Get<Control>(table, "handSlot").Visible);

                int[] answer = me.GetLastItem().Cast<int>().ToArray();
                Assert.Equal(2, answer.Length);
                Assert.True(answer[0] == answer[1] && answer[0] > lead);

                Click(table, "ProcessPendingLoads");
                int[] hint = Raised(table);
                Assert.Equal(Pairs(me).Any(v => v > answer[0]) ? 2 : 0, hint.Length);
                Assert.All(hint, v => Assert.True(v == hint[0] && v > answer[0]));
                Assert.Empty(modal.Messages);
            }
        }

        /// <summary>The values of the cards the table's hint raises, in a started round, for a hand of
        /// these values (card ids taken from the table's deck) against the play before.</summary>
        private static int[] Hint(App.Ui.MainForm table, int[] previous, params int[] hand)
        {
            WorkflowRunner me = Get<WorkflowRunner>(table, "alphabet");
            me.GetPending().Clear();
            me.GetCompleted().Clear();
            foreach (int value in hand)
            {
                me.GetPending().Add(Enumerable.Range(0, 54).First(id => Value(table, id) == value && !me.GetPending().Contains(id)));
                me.GetCompleted().Add(value);
            }
            me.SetFailed(new ArrayList(previous));
            Assert.True(App.Ui.MainForm.ContainsPlayers(Get<object>(table, "bitReader"), new ArrayList(previous)));
            Set(table, "cursorIndex", 0);
            Click(table, "ProcessPendingLoads");
            return Raised(table);
        }

        /// <summary>The values of the user's raised cards, lowest first.</summary>
        private static int[] Raised(App.Ui.MainForm table)
        {
            return Get<WorkflowRunner>(table, "alphabet").GetPending().Cast<int>().Where(id => Card(table, id).Top == 545).Select(id => Value(table, id)).OrderBy(v => v).ToArray();
        }

        // The hint finds a plane: a bare one in a hand no larger than the play before, and ones
        // with attached cards, which never repeat the plane's own cards.
        [Fact]
        public void HintFindsPlanes()
        {
            using (var hall = Hall())
            using (var modal = new ModalWatcher())
            {
                App.Ui.MainForm table = Round(hall);
                Assert.Equal(new[] { 11, 11, 11, 12, 12, 12 }, Hint(table, new[] { 9, 9, 9, 10, 10, 10 }, 11, 11, 11, 12, 12, 12));
                int[] hint = Hint(table, new[] { 5, 5, 5, 6, 6, 6, 3, 4 }, 9, 9, 9, 10, 10, 10, 3, 7, 13);
                Assert.Equal(8, hint.Length);
                Assert.Equal(new[] { 9, 9, 9, 10, 10, 10 }, hint.Where(v => v == 9 || v == 10));
                Assert.Equal(new[] { 3, 6, 6, 6, 7, 7, 7, 8, 8, 8, 9, 9, 9, 11, 12, 13 }, Hint(table, new[] { 3, 3, 3, 4, 4, 4, 5, 5, 5, 6, 6, 6, 7, 8, 9, 10 }, 6, 6, 6, 7, 7, 7, 8, 8, 8, 9, 9, 9, 3, 11, 12, 13, 14));
            }
            // A plane of bombs above the one before, with no single or pair to attach, is asked
            // about without failing.
            Assert.Null(Record.Exception(() => Matches(new[] { 5, 5, 5, 6, 6, 6, 7, 8 }, 3, 3, 3, 9, 9, 9, 9, 10, 10, 10, 10)));
            Assert.Null(Record.Exception(() => Matches(new[] { 5, 5, 5, 6, 6, 6, 7, 7, 8, 8 }, 3, 3, 3, 9, 9, 9, 9, 10, 10, 10, 10)));
            Assert.Null(Record.Exception(() => Matches(new[] { 4, 4, 4, 5, 5, 5, 6, 6, 6, 7, 8, 9 }, 3, 8, 8, 8, 8, 9, 9, 9, 9, 10, 10, 10, 10)));
        }

        /// <summary>What the table's hint is offered for a hand of these values against the play before.</summary>
        private static object Matches(int[] previous, params int[] hand)
        {
            return App.Ui.MainForm.ProcessMergedBatch(new Batching.PatternMatcher(), PlayType(previous), new ArrayList(previous), new ArrayList(hand));
        }

        // The hint raises nothing, and the user passes, when no straight or pairs in a row of the
        // hand's cards beat the one before: none above it, no pairs, or only 2s and jokers.
        [Fact]
        public void HintPassesWhenNoChainBeatsTheOneBefore()
        {
            using (var hall = Hall())
            using (var modal = new ModalWatcher())
            {
                App.Ui.MainForm table = Round(hall);
                Assert.Empty(Hint(table, new[] { 10, 11, 12, 13, 14 }, 3, 4, 5, 6, 7, 15));
                Assert.Null(Matches(new[] { 10, 10, 11, 11, 12, 12 }, 3, 3, 4, 4, 5, 5, 15));
                Assert.Null(Matches(new[] { 3, 3, 4, 4, 5, 5 }, 6, 7, 8, 9, 10, 15, 15));
                Assert.Null(Matches(new[] { 3, 4, 5, 6, 7 }, 15, 15, 15, 15, 16, 17));
                Assert.Empty(modal.Messages);
            }
        }

        // The hall's seats follow the pushes: a leave (34) takes the seat's user out of the
        // table, so the next one to sit there (33) is kept; a seat taken at a table with no user
        // list yet (33) starts the list.
        [Fact]
        public void HallSeatsFollowLeavesAndJoins()
        {
            using (var hall = Hall())
            {
                DDZZhuoItem first = Get<DDZRoom>(hall, "m_CurrentRoom").DDZZhuoItems[0];
                this.handler.Push(34, new JionOrExitHSZhuoPacket { HSRoomID = "d2", ZhuoIndex = 0, SeatIndex = 0 }, "d2");
                Assert.Null(Seat(hall, 0, 0).GetCurrentUser());
                Assert.Empty(first.DDZUserItems);

                this.handler.Push(33, new DDZUserItem { UserID = "3", DDZRoomID = "d2", ZhuoIndex = 0, SeatIndex = 0 }, "d2");
                Assert.Equal("3", first.GetDDZUserItemBySeatIndex(0).UserID);

                this.handler.Push(33, new DDZUserItem { UserID = "4", DDZRoomID = "d2", ZhuoIndex = 1, SeatIndex = 2 }, "d2");
                Assert.Equal("4", Seat(hall, 1, 2).GetCurrentUser().UserID);
            }
        }

        /// <summary>The type of a valid play, as the table window reads it.</summary>
        private static int PlayType(params int[] cards)
        {
            var types = new ArrayPatterns.PatternMatcher();
            Assert.True(App.Ui.MainForm.ContainsPlayers(types, new ArrayList(cards)));
            return App.Ui.MainForm.ReadSessionCount(types);
        }

        /// <summary>Whether the play beats the one before, as the table window checks it.</summary>
        private static bool Beats(int[] previous, params int[] current)
        {
            return App.Ui.MainForm.MergeListsWithIndex(new Batching.PatternMatcher(), new ArrayList(previous), new ArrayList(current), PlayType(previous));
        }

        // The card rules as the table window joins them: the previous play's type comes from
        // the pattern matcher, and a play beats it only when it is the same type and higher, or a
        // bomb; straights and pairs in a row beat only those of as many cards; planes with attached
        // cards are compared by their triples, wherever the attached cards sort. The hint finds an
        // answer to a single.
        [Fact]
        public void CardPlaysBeatTheSameTypeWhenHigher()
        {
            Assert.True(Beats(new[] { 3 }, 5));
            Assert.False(Beats(new[] { 5 }, 3));
            Assert.True(Beats(new[] { 4, 4 }, 6, 6));
            Assert.False(Beats(new[] { 6, 6 }, 4, 4));
            Assert.False(Beats(new[] { 6, 6 }, 9));
            Assert.True(Beats(new[] { 7, 7, 7, 3 }, 8, 8, 8, 2));
            Assert.False(Beats(new[] { 7, 7, 7, 3 }, 14, 6, 6, 6));
            Assert.True(Beats(new[] { 3, 4, 5, 6, 7 }, 4, 5, 6, 7, 8));
            Assert.True(Beats(new[] { 14, 14 }, 5, 5, 5, 5));
            Assert.True(Beats(new[] { 5, 5, 5, 5 }, 9, 9, 9, 9));
            Assert.False(Beats(new[] { 9, 9, 9, 9 }, 5, 5, 5, 5));
            Assert.False(Beats(new[] { 3, 4, 5, 6, 7 }, 4, 5, 6, 7, 8, 9));
            Assert.False(Beats(new[] { 3, 3, 4, 4, 5, 5 }, 4, 4, 5, 5, 6, 6, 7, 7));
            Assert.True(Beats(new[] { 9, 9, 9, 8, 8, 8, 14, 13 }, 10, 10, 10, 9, 9, 9, 4, 3));
            Assert.False(Beats(new[] { 10, 10, 10, 9, 9, 9, 4, 3 }, 10, 10, 10, 9, 9, 9, 14, 13));
            Assert.NotEmpty((ArrayList)App.Ui.MainForm.ProcessMergedBatch(new Batching.PatternMatcher(), PlayType(5), new ArrayList { 5 }, new ArrayList { 3, 9, 9, 12 }));
        }

        [Fact]
        public void PicksThePairBeforeTheSingle()
        {
            ArrayList play = new SequenceBuilder().Transform(new ArrayList { 3, 5, 5 });
            Assert.Equal(new object[] { 5, 5 }, play.ToArray());
        }
    }
}

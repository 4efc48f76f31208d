/*
 * Runs production units through a started host with a handler client connected over TCP, and reads
 * the result strings that the host writes back to that client. The tests drive the sequence by
 * setting the static flags in SMPRT and SMMain (entry method, IO production, 5S position, retry)
 * that the host polls. These statics are shared across tests, so each test saves or resets the
 * flags it changed, mostly before its asserts so that a failing assert leaves nothing behind.
 * ProductionJobTests supplies the host start, the connection, the surface recipe and the reply
 * reader.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using VisionCommon;
using Xunit;

namespace BRITETO.Tests
{
    /// <summary>The production sequence's rules and error paths, with the handler on the socket.</summary>
    public class HandlerSequenceTests
    {
        [Fact]
        public void ASecondDieBesideTheUnitFailsItAsADoubleUnit()
        {
            using (var host = ProductionJobTests.Start())
            using (TcpClient handler = ProductionJobTests.Connect(host))
            {
                ProductionJobTests.SurfaceRecipe();
                host.Call("LoadImage", host.MakeImage("double"));
                // The vision program's matcher found a second die 130 px right of the unit (more than 0.9 of its 120 px width).
                PointF c = host.VP.CrosshairPoint, next = new PointF(c.X + 130, c.Y);
                // The finder list is replaced so that the matcher reports exactly two dies: the
                // unit and its neighbour.
                host.VP.MatcherFinderInfo.Clear();
                host.VP.MatcherFinderInfo.Add(new MatcherFinderInfo { CenterPoint = c, Width = 120, Height = 80 });
                host.VP.MatcherFinderInfo.Add(new MatcherFinderInfo { CenterPoint = next, Width = 120, Height = 80 });
                host.VP.NextDieInfo = new DieInfo { Center = next };
                // Raising both flags together starts the inspection; the reply is then read from
                // the socket.
                SMPRT.m_bIOProduction = SMPRT.m_bEntryMethod = true;
                Assert.Equal("03FP00000P00000Y", ProductionJobTests.ReadResult(handler));
                // The empty-pocket test expects the same reply, so the recorded category is what
                // tells a double unit apart.
                Assert.Equal(VisionCategory.DOUBLE_UNIT, SMPRT.CurrentDieResult);
            }
        }

        [Fact]
        public void AUnitWithNoSurfaceResultBeforeThePrismMoveFailsOnceAndResetsTheFlags()
        {
            using (var host = ProductionJobTests.Start())
            using (TcpClient handler = ProductionJobTests.Connect(host))
            {
                ProductionJobTests.SurfaceRecipe();
                // The snap mode is saved so that it can be restored, since SMPRT is static and
                // later tests read it.
                SnapMode snap = SMPRT.m_SnapMode;
                SMMain.r_IsWith5SFeature = SMPRT.IsHandlerGoCenter = SMMain.IsProductionMode = true;
                SMPRT.m_SnapMode = SnapMode.BUMP_SIDE_WALL;
                // An empty pocket: the surface step never confirms the die's offset and size.
                host.Call("LoadImage", host.MakeImage("empty", (g, d) => g.FillRectangle(ProductionJobTests.Pocket, d)));
                SMPRT.m_bIOProduction = SMPRT.m_bEntryMethod = true;
                // The handler reaches the 5S position.
                Thread.Sleep(500);
                // The wait before this flag lets the host reach the point where it waits for the
                // 5S position.
                SMPRT.Is5SPositionReady = true;
                string result = ProductionJobTests.ReadResult(handler);
                // The further wait gives any second reply time to arrive, so an Available of zero
                // shows the unit failed only once.
                Thread.Sleep(500);
                int available = handler.Available;
                // Output 8 is sampled before the flags are restored; the assert expects it set
                // together with IsEntryMethodReady.
                bool ready = DPE_IO.Outputs[8] == 1;
                // Shared state is restored before the asserts so that a failure does not carry it
                // into other tests.
                SMPRT.m_SnapMode = snap;
                SMMain.r_IsWith5SFeature = SMPRT.IsHandlerGoCenter = SMMain.IsProductionMode = false;
                Assert.Equal("03FP00000P00000Y", result);
                Assert.Equal(0, available);
                Assert.False(SMPRT.m_bEntryMethod || SMPRT.m_bIOProduction || SMPRT.IsWaiting5SPosition);
                Assert.True(ready && host.Get<bool>("IsEntryMethodReady"));
            }
        }

        [Fact]
        public void ARetriedUnitIsCountedOnce()
        {
            using (var host = ProductionJobTests.Start())
            using (TcpClient handler = ProductionJobTests.Connect(host))
            {
                ProductionJobTests.SurfaceRecipe();
                SMMain.IsHandlerProduction = SMMain.IsProductionMode = true;
                // The counter is read first because it carries over from earlier tests.
                int pass = SMPRT.PassCounter;
                string image = host.MakeImage("good");
                ProductionJobTests.Inspect(host, image);
                Assert.Equal("03PP00000P00000Y", ProductionJobTests.ReadResult(handler));
                Assert.Equal(pass + 1, SMPRT.PassCounter);
                // The handler asks for the unit again, then triggers it.
                SMMain.IsPRTRetryDone = false;
                SMMain.IsPRTRetryAgain = true;
                // The retry request gets a twelve-character reply, so ReadResult is given that
                // length here.
                Assert.Equal("03RETRYAGAIN", ProductionJobTests.ReadResult(handler, 12));
                ProductionJobTests.Inspect(host, image);
                Assert.Equal("03PP00000P00000Y", ProductionJobTests.ReadResult(handler));
                SMMain.IsHandlerProduction = SMMain.IsProductionMode = false;
                // A counter still one above its start shows that the repeated inspection did not
                // count the unit again.
                Assert.Equal(pass + 1, SMPRT.PassCounter);
                // IsPRTRetryDone set and m_IORetry cleared show that the host finished the retry
                // exchange.
                Assert.True(SMMain.IsPRTRetryDone);
                Assert.False(SMPRT.m_IORetry);
            }
        }
    }
}

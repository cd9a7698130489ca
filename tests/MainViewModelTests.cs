/*
 * Drives a MainViewModel through its commands while PropertyChanged handlers answer every modal
 * dialog, so a command that shows a dialog gets its answer before it returns. Fill writes and
 * decodes a sample capture, numbers the frames from 1 into the view model's store and reports them
 * to the main trace. The tests then use those frames to check column filters, find and go-to,
 * watch tabs, selection details and saving, the port check and opening a stored file. Each test
 * gets a new temporary directory and view model, which Dispose finalizes and deletes. The xUnit
 * collection keeps these tests from running in parallel with other AppController tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Utils;
using ZWave;
using ZWave.ZnifferApplication.Data;
using ZWaveZniffer;
using ZWaveZniffer.Enums;
using ZWaveZniffer.Models;
using ZWaveZniffer.ViewModels;
using Xunit;

namespace Tests
{
    // MainViewModel as App.OnStartup builds it, its dialogs answered as App's handlers answer them. Its
    // handlers that marshal through the Dispatcher run only in the WPF host (Mono lacks those
    // Dispatcher.Invoke overloads), so frames are put into its store as its DataItemReceived handler does.
    [Collection("AppController")]
    public class MainViewModelTests : IDisposable
    {
        /// <summary>
        /// Unique for each test instance, so runs never share capture files; Dispose removes it
        /// recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "mv" + Guid.NewGuid().ToString("N"));
        readonly MainViewModel vm = new MainViewModel();
        /// <summary>
        /// File name the save dialog handler answers with; null makes that handler report the
        /// dialog as cancelled, because IsOk becomes false.
        /// </summary>
        string saveAs;
        /// <summary>
        /// Path the open dialog handler returns; unlike the save handler, this handler always
        /// answers OK.
        /// </summary>
        string openPath;
        /// <summary>
        /// Records the Mode each time the save dialog is shown, so a test can check which kind of
        /// save a command asked for.
        /// </summary>
        readonly List<SaveFileDialogModelObject.SaveMode> dialogModes = new List<SaveFileDialogModelObject.SaveMode>();

        public MainViewModelTests()
        {
            Directory.CreateDirectory(dir);
            // Any non-null range lets opening go ahead; one test swaps in a callback returning
            // null to check that the open command then does nothing.
            vm.SelectRangeCallback = file => new Pair<long, long>(0, 0);
            vm.UISettingsSerialized = "";
            // Each dialog is answered as soon as IsVisible turns true, and setting IsVisible back
            // to false closes it before the command that showed it continues.
            vm.SaveFileDialogMO.PropertyChanged += (s, e) =>
            {
                // Checking that IsVisible is true keeps the handler from reacting to its own
                // IsVisible = false, which raises PropertyChanged again.
                if (e.PropertyName == "IsVisible" && vm.SaveFileDialogMO.IsVisible)
                {
                    dialogModes.Add(vm.SaveFileDialogMO.Mode);
                    vm.SaveFileDialogMO.FileName = saveAs;
                    vm.SaveFileDialogMO.IsOk = saveAs != null;
                    vm.SaveFileDialogMO.IsVisible = false;
                }
            };
            vm.OpenFileDialogMO.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "IsVisible" && vm.OpenFileDialogMO.IsVisible)
                {
                    vm.OpenFileDialogMO.FileName = openPath;
                    vm.OpenFileDialogMO.IsOk = true;
                    vm.OpenFileDialogMO.IsVisible = false;
                }
            };
            vm.TraceCommentMO.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "IsVisible" && vm.TraceCommentMO.IsVisible)
                {
                    vm.TraceCommentMO.IsOk = true;
                    vm.TraceCommentMO.IsVisible = false;
                }
            };
            vm.GoToLineMO.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "IsVisible" && vm.GoToLineMO.IsVisible)
                {
                    vm.GoToLineMO.IsOk = true;
                    vm.GoToLineMO.GoToValue = 7;
                    vm.GoToLineMO.IsVisible = false;
                }
            };
            vm.FindFilterMO.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "IsVisible" && vm.FindFilterMO.IsVisible)
                {
                    vm.FindFilterMO.IsOk = true;
                    vm.FindFilterMO.IsVisible = false;
                }
            };
        }

        public void Dispose()
        {
            // Finalizes the view model's AppController first, then deletes the temporary directory
            // and everything the test wrote there.
            vm.AppController.Finalize();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Decoded sample frames put into the store and the main grid, as the DataItemReceived handler does.
        /// </summary>
        DataItem[] Fill()
        {
            // The capture is written into the temporary directory and decoded back into DataItems
            // in file order.
            List<DataItem> decoded = StandIn.Decode(StandIn.MakeCapture(Path.Combine(dir, "sample.zlf"), StandIn.FramesFile));
            List<int> lines = new List<int>();
            for (int i = 0; i < decoded.Count; i++)
            {
                DataItem item = decoded[i];
                item.LineNo = i + 1;
                vm.InnerZnifferFrames.Add(item);
                lines.Add(item.LineNo);
            }
            // The new line numbers go to the main trace in one batch, so it treats them as newly
            // received frames.
            vm.MainTraceVM.FramesReceivedInternal(lines);
            // Items are read back from the store by line number, so the array holds the store's
            // own instances, with index i holding line i + 1.
            return Enumerable.Range(1, decoded.Count).Select(vm.InnerZnifferFrames.GetItem).ToArray();
        }

        [Fact]
        public void ColumnFilterIsSetClearedToggledDroppedAndKept()
        {
            Fill();
            TraceViewModel trace = vm.MainTraceVM;
            // Opening the Source column filter points FilterSO at that column, and confirming it
            // with no values leaves the trace unfiltered.
            trace.CommandColumnFilter.Execute("Source");
            Assert.Equal("Source", trace.FilterSO.Name);
            trace.CommandColumnFilterOk.Execute(null);
            Assert.False(trace.FilterSO.IsFiltered);

            trace.FilterSO.FilterObject.FilterSource = new List<string> { "5" };
            trace.CommandColumnFilterOk.Execute(null);
            Assert.True(trace.FilterSO.IsFiltered);
            Assert.Equal(new[] { 8 }, Enumerable.Range(1, vm.InnerZnifferFrames.Count).Where(l => trace.FilterSO.FilterObject.FilterIt(l)));
            // Toggling flips IsFiltered without dropping the Source values, so the second toggle
            // filters again and filtered saving stays enabled.
            vm.CommandToggleFilter.Execute(null);
            Assert.False(trace.FilterSO.IsFiltered);
            vm.CommandToggleFilter.Execute(null);
            Assert.True(trace.FilterSO.IsFiltered);
            Assert.True(vm.CommandSaveFiltered.CanExecute(null));
            // The dialog's handler (App) saves the filtered frames when it is shown in Filtered mode.
            vm.CommandSaveFiltered.Execute(null);
            Assert.Equal(SaveFileDialogModelObject.SaveMode.Filtered, dialogModes.Single());
            // After the dialog closes, Mode is All again, so a later plain save is not limited to
            // the filtered frames.
            Assert.Equal(SaveFileDialogModelObject.SaveMode.All, vm.SaveFileDialogMO.Mode);

            // Closing writes UISettingsSerialized, and a new MainViewModel given that string
            // restores the Source filter values.
            vm.Closing();
            MainViewModel restored = new MainViewModel();
            restored.UISettingsSerialized = vm.UISettingsSerialized;
            Assert.Equal(new[] { "5" }, restored.MainTraceVM.FilterSO.FilterObject.FilterSource);
            // The restored view model has its own AppController, which Dispose does not reach, so
            // it is finalized here.
            restored.AppController.Finalize();

            // Clearing Source sets FilterSource to null. A Speed value then keeps a filter in
            // place so DropFilter can run, and dropping removes the filter from every column.
            trace.CommandColumnFilterClear.Execute("Source");
            Assert.Null(trace.FilterSO.FilterObject.FilterSource);
            trace.FilterSO.FilterObject.FilterSpeed = new byte[] { 2 };
            Assert.True(vm.CommandDropFilter.CanExecute(null));
            vm.CommandDropFilter.Execute(null);
            Assert.False(trace.FilterSO.IsFiltered);
            Assert.False(trace.FilterSO.FilterObject.HasFilter);
        }

        [Fact]
        public void FindGoToWatchesAndResetSort()
        {
            Fill();
            // CommandFind shows FindFilterMO bound to the main trace's find filter object, and the
            // handler above answers OK at once.
            vm.CommandFind.Execute(null);
            Assert.Same(vm.MainTraceVM.FindFilterSO, vm.FindFilterMO.FilterSO);
            vm.FindFilterMO.FilterSO.FilterObject.FilterData = new List<string> { "Routed" };
            vm.CommandFindNext.Execute(null);
            Assert.Equal(6, vm.MainTraceVM.GoToItem);
            vm.CommandFindNext.Execute(null);
            Assert.Equal(7, vm.MainTraceVM.GoToItem);

            // The go-to handler answers 7, so GoToItem stays 7.
            vm.CommandGoTo.Execute(null);
            Assert.Equal(7, vm.MainTraceVM.GoToItem);

            // CommandTabAdd creates the one watch trace and shows the tabbed panel with that watch
            // as its only item.
            vm.CommandTabAdd.Execute(null);
            TraceViewModel watch = vm.TraceViewModels.Single();
            Assert.True(vm.TabbedMO.IsVisible);
            Assert.Same(watch, vm.TabbedMO.Items.Cast<object>().Single());
            // The watch's offset is one past the number of frames in the store, the line number
            // the next frame would get.
            Assert.Equal(vm.InnerZnifferFrames.Count + 1, watch.ZnifferFramesOffset);
            // Reset sort signals the main trace's view and every watch's.
            List<object> signalled = new List<object>();
            foreach (TraceViewModel trace in new[] { vm.MainTraceVM, watch })
                trace.PropertyChanged += (s, e) => { if (e.PropertyName == "ResetSort") signalled.Add(s); };
            vm.CommandResetSort.Execute(null);
            Assert.Equal(new object[] { vm.MainTraceVM, watch }, signalled);
            // Closing the only watch empties the tab items and hides the panel.
            vm.CommandTabClose.Execute(watch);
            Assert.Empty(vm.TabbedMO.Items);
            Assert.False(vm.TabbedMO.IsVisible);
        }

        [Fact]
        public void SelectionShowsDetailsHighlightsAndIsSaved()
        {
            DataItem[] frames = Fill();
            TraceViewModel trace = vm.MainTraceVM;
            trace.SelectedItem = frames[5];
            ZnifferFrame details = (ZnifferFrame)vm.FrameInfoMO.Item;
            Assert.Equal("Routed", details.HeaderObject.Text);
            Assert.Equal("SWITCH_BINARY_SET", details.CommandClassObjects[1].Value);
            Assert.Equal("FF", details.CommandClassObjects[2].Value);
            Assert.StartsWith("E7 4A 12 9C 01 C1", vm.ApplicationSO.TextHex);

            trace.CommandHSrc.Execute(null);
            Assert.Equal(new[] { 1, 0 }, new int[] { trace.HighlightSourceId, trace.HighlightDestinationId });
            trace.CommandHDest.Execute(null);
            Assert.Equal(new[] { 0, 5 }, new int[] { trace.HighlightSourceId, trace.HighlightDestinationId });
            trace.CommandHSrcDest.Execute(null);
            Assert.Equal(new[] { 1, 5 }, new int[] { trace.HighlightSourceId, trace.HighlightDestinationId });
            trace.CommandHClear.Execute(null);
            Assert.Equal(new[] { 0, 0 }, new int[] { trace.HighlightSourceId, trace.HighlightDestinationId });

            trace.SelectedItems = new List<int> { 5, 3, 4 };
            Assert.Equal(3, vm.ApplicationSO.SelectedCount);
            Assert.Equal(3, vm.ApplicationSO.LineNo);
            Assert.Equal((int)(frames[4].CreatedAt - frames[2].CreatedAt).TotalMilliseconds, vm.ApplicationSO.SelectedTimespan);
            Assert.True(vm.ApplicationSO.SelectedTimespan > 0);

            // Each chosen frame is saved as the device reported it (a beam as a beam), with its time.
            saveAs = Path.Combine(dir, "selected.zlf");
            trace.SelectedItems = new List<int> { 5, 11 };
            vm.CommandSaveSelected.Execute(null);
            List<DataItem> saved = StandIn.Decode(saveAs);
            Assert.Equal(new[] { frames[4].DataBuffer, frames[10].DataBuffer }, saved.Select(i => i.DataBuffer));
            Assert.Equal(new[] { frames[4].CreatedAt, frames[10].CreatedAt }, saved.Select(i => i.CreatedAt));
            Assert.Equal(new[] { frames[4].Rssi, frames[10].Rssi }, saved.Select(i => i.Rssi));
            Assert.True(saved[1].IsWakeupBeam);
        }

        [Fact]
        public void CaptureStartsOnlyOnAChosenPort()
        {
            // Without a port, neither starting a capture nor a new document is allowed; choosing a
            // named port enables start.
            vm.CurrentPort = null;
            Assert.False(vm.CommandStart.CanExecute(null));
            Assert.False(vm.CommandNew.CanExecute(null));
            vm.CurrentPort = new CommunicationPort { Name = "COM1", Text = "COM1" };
            Assert.True(vm.CommandStart.CanExecute(null));
        }

        [Fact]
        public void OpenAndCommentCommandsWorkOnTheStoredFile()
        {
            // The handlers that go through the Dispatcher are replaced, as WPF is not here.
            foreach (string handler in new[] { "SourceFileReseted", "DataItemReceived", "OpenFileProgressChanged" })
                typeof(AppController).GetField(handler, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(vm.AppController, null);
            // The handler fields are set to null to drop their subscribers, and loaded is then set
            // by a plain handler once progress reports 100.
            bool loaded = false;
            vm.AppController.OpenFileProgressChanged += p => loaded |= p == 100;

            // The stored file carries the comment "first" and one one-byte record.
            openPath = StandIn.MakeCapture(Path.Combine(dir, "stored.zlf"), "first", new ZWave.Layers.DataChunk(new byte[] { 1 }, 1, false));
            // A dismissed range opens nothing and shows no progress.
            vm.SelectRangeCallback = file => null;
            vm.CommandOpen.Execute(null);
            Assert.False(vm.OpenFileVM.IsShow);
            vm.SelectRangeCallback = file => new Pair<long, long>(0, 0);
            // With a range chosen the file opens, and the view model shows its path, the Opened
            // state and its stored comment.
            vm.CommandOpen.Execute(null);
            Assert.Equal(openPath, vm.ApplicationSO.FilePath);
            Assert.Equal(AppDocumentStates.Opened, vm.State);
            Assert.Equal("first", vm.TraceComment);
            Assert.True(vm.CommandComment.CanExecute(null));
            // Waits until the background read reports 100 before the file's header is rewritten.
            TransportLayerTests.WaitFor(() => loaded);

            vm.TraceComment = "second";
            // CommandComment writes TraceComment into the open file's header, and reading back the
            // first STORAGE_HEADER_SIZE bytes shows the new comment.
            vm.CommandComment.Execute(null);
            Assert.Equal("second", new StorageHeader(File.ReadAllBytes(openPath).Take(StorageHeader.STORAGE_HEADER_SIZE).ToArray()).Comment);

            // A file without a capture header is refused with a message box instead of being
            // opened.
            openPath = Path.Combine(dir, "text.txt");
            File.WriteAllText(openPath, "not a capture");
            vm.CommandOpen.Execute(null);
            Assert.Contains("not a stored capture", vm.MessageBoxMO.Text);
        }
    }
}

/*
 * Checks the managed parts that run without a started engine. These are TranslateData's copying of
 * native UTF-16 strings, the translate manager's flags, the error type hierarchy, and how
 * marshal_context cleans up its context nodes.
 */
using System;
using System.Runtime.InteropServices;
using HpdfAppModule;
using msclr.interop;
using Xunit;

// The engine tests share the one engine of the process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HpdfAppModule.Tests
{
	/// <summary>
	/// What needs no engine: translation data and flags, the error types, the marshaling helpers.
	/// </summary>
	public class ManagedTests
	{
		private class Disposable : IDisposable
		{
			/// <summary>
			/// Counts Dispose calls so the test can see that the context disposed this node exactly
			/// once.
			/// </summary>
			public int Count;
			public void Dispose() { Count++; }
		}

		[Fact]
		public unsafe void TranslateDataCopiesNativeStringsAndTakesNullAsEmpty()
		{
			IntPtr shape = Marshal.StringToHGlobalUni("표 1");
			IntPtr origin = Marshal.StringToHGlobalUni("안녕");
			// A null translated text becomes an empty string rather than null.
			TranslateData data = new TranslateData(7, (ushort*)shape, 2, (ushort*)origin, null, 3, 5, 1, 4, true);
			// The native strings are freed before any assertion, so the values must already be
			// copies.
			Marshal.FreeHGlobal(shape);
			Marshal.FreeHGlobal(origin);

			Assert.Equal("표 1", data.shapeName);
			Assert.Equal("안녕", data.originText);
			Assert.Equal("", data.translatedText);
			Assert.Equal(new[] { 7, 2, 3, 5, 1, 4 }, new[] { data.itemID, data.paraIndex, data.start, data.end, data.row, data.col });
			Assert.True(data.isModify);
		}

		[Fact]
		public void TranslateManagerKeepsItsFlags()
		{
			// The app here is never started; the flags must still be kept and read back.
			HpdfTranslateManagerProxy translate = new HpdfFrameProxy(new HpdfAppProxy()).GetTranslateManager();
			Assert.False(translate.GetLogin());
			Assert.False(translate.IsCancelSessionCheck());

			translate.SetLogin(true);
			translate.SetCancelSessionCheck(true);
			Assert.True(translate.GetLogin());
			Assert.True(translate.IsCancelSessionCheck());
		}

		[Fact]
		public void OutputFileOpenErrorIsCaughtAsFileIOError()
		{
			HpdfFileIOError caught = null;
			// HpdfOutputFileOpenError derives from HpdfFileIOError, so this catch takes it.
			try { throw new HpdfOutputFileOpenError(); }
			catch (HpdfFileIOError e) { caught = e; }
			Assert.IsType<HpdfOutputFileOpenError>(caught);
		}

		[Fact]
		public void MarshalContextDisposesOnlyDisposableNodes()
		{
			Disposable node = new Disposable();
			marshal_context context = new marshal_context();
			// A plain string in the clean-up list is skipped rather than disposed.
			context._clean_up_list.AddLast("not disposable");
			context._clean_up_list.AddLast(node);

			context.Dispose();
			Assert.Equal(1, node.Count);
		}

		[Fact]
		public unsafe void ContextNodesCopyStringsUntilDisposed()
		{
			ushort* wide;
			sbyte* ansi;
			using (new context_node(&wide, "wide text"))
			using (new context_node_char(&ansi, "ansi text"))
			{
				Assert.Equal("wide text", Marshal.PtrToStringUni((IntPtr)wide));
				Assert.Equal("ansi text", Marshal.PtrToStringAnsi((IntPtr)ansi));
			}

			// A null string yields a null pointer from either kind of node.
			using (new context_node(&wide, null))
			using (new context_node_char(&ansi, null))
			{
				Assert.True(wide == null);
				Assert.True(ansi == null);
			}

			// A context disposed twice disposes its nodes twice: each buffer is freed once.
			marshal_context context = new marshal_context();
			context._clean_up_list.AddLast(new context_node(&wide, "twice"));
			context._clean_up_list.AddLast(new context_node_char(&ansi, "twice"));
			context.Dispose();
			context.Dispose();
		}
	}
}

using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Infragistics.Shared.Serialization;
using Xunit;

namespace Infragistics.Shared.Tests
{
	public class SubObjectTests
	{
		/// <summary>
		/// The binder is set only after serializing, so it affects deserialization alone. Null
		/// keeps the default type lookup.
		/// </summary>
		private static object RoundTrip( object value, System.Runtime.Serialization.SerializationBinder binder )
		{
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize( stream, value );
			stream.Position = 0;
			formatter.Binder = binder;
			return formatter.Deserialize( stream );
		}

		[Fact]
		public void TagChangesNotifyAndSurviveSerialization()
		{
			TestSubObject subObject = new TestSubObject();
			PropChangeInfo change = null;
			SubObjectBase disposed = null;
			subObject.SubObjectPropChanged += info => change = info;
			subObject.SubObjectDisposed += sender => disposed = sender;

			// Each Tag change raises SubObjectPropChanged with the sub-object as source and
			// NotifyId.Tag.
			subObject.Tag = 42;
			Assert.Same( subObject, change.Source );
			Assert.Equal( SubObjectBase.NotifyId.Tag, change.PropId );

			TestSubObject copy = (TestSubObject)RoundTrip( subObject, null );
			Assert.Equal( 42, copy.Tag );

			// Dispose raises SubObjectDisposed and clears the Tag. Any later Tag set throws
			// ObjectDisposedException.
			subObject.Dispose();
			Assert.Same( subObject, disposed );
			Assert.Null( subObject.Tag );
			Assert.Throws<ObjectDisposedException>( () => subObject.Tag = 1 );
		}

		[Fact]
		public void OnlySimpleTagsAreSerialized()
		{
			TestSubObject subObject = new TestSubObject();
			subObject.Tag = DBNull.Value;
			Assert.Same( DBNull.Value, ( (TestSubObject)RoundTrip( subObject, null ) ).Tag );

			// A tag of a type that is not written out is reported by ShouldSerializeTag and comes
			// back null. Enums are refused outright by ObjectWrapper.
			subObject.Tag = new Point( 1, 2 );
			Assert.False( subObject.ShouldSerializeTag() );
			Assert.Null( ( (TestSubObject)RoundTrip( subObject, null ) ).Tag );

			subObject.Tag = DayOfWeek.Monday;
			Assert.False( subObject.ShouldSerializeTag() );
			Assert.Throws<NotSupportedException>( () => new ObjectWrapper( DayOfWeek.Monday ) );
		}

		[Fact]
		public void KeyedCollectionKeepsKeysUnique()
		{
			TestItems items = new TestItems();
			TestItem first = new TestItem( "First" );
			TestItem second = new TestItem( "Second" );
			items.Add( first );
			items.Add( second );

			// Keys compare case-insensitively, and an unknown key throws rather than returning
			// null.
			Assert.Same( second, items["SECOND"] );
			Assert.True( items.Exists( "first" ) );
			Assert.Throws<ArgumentException>( () => items["third"] );
			// Add refuses duplicate keys in any case, empty keys (AllowEmptyKeys is false) and
			// null items.
			Assert.Throws<ArgumentException>( () => items.Add( new TestItem( "FIRST" ) ) );
			Assert.Throws<ArgumentException>( () => items.Add( new TestItem( "" ) ) );
			Assert.Throws<ArgumentNullException>( () => items.Add( null ) );

			// A rename is checked only against the other members' keys, so changing the case of an
			// item's own key is allowed. Lookups follow the new key.
			Assert.Throws<ArgumentException>( () => second.Key = "first" );
			first.Key = "FIRST";
			second.Key = "Renamed";
			Assert.Equal( 1, items.IndexOf( "renamed" ) );
			Assert.Equal( -1, items.IndexOf( "second" ) );

			// Once removed or cleared, an item is free of the collection and may take any key.
			items.Remove( first );
			Assert.False( items.Contains( first ) );
			first.Key = "Renamed";
			items.Clear();
			Assert.Equal( 0, items.Count );
			second.Key = "Anything";
		}

		[Fact]
		public void CursorWrapperSurvivesSerializationThroughTheBinder()
		{
			// Deserializing yields the shared Cursors instance itself, not a wrapper.
			object cursor = RoundTrip( new CursorWrapper( Cursors.Hand ), new Binder() );
			Assert.Same( Cursors.Hand, cursor );

			CursorWrapper wrapper = new CursorWrapper();
			// objectValue may hold a cursor name or a number. An unknown name falls back to
			// Cursors.Default rather than throwing.
			wrapper.objectValue = "IBeam";
			Assert.Same( Cursors.IBeam, wrapper.Cursor );
			wrapper = new CursorWrapper();
			wrapper.objectValue = 27;
			Assert.Same( Cursors.WaitCursor, wrapper.Cursor );
			wrapper = new CursorWrapper();
			wrapper.objectValue = "NoSuchCursor";
			Assert.Same( Cursors.Default, wrapper.Cursor );
		}

		[Fact]
		public void BinderFindsTypesOfOtherVersionsAndRenamedAssemblies()
		{
			Binder binder = new Binder();
			// Types are found by full name whatever the assembly version or name. An unknown type
			// gives null.
			Assert.Equal( typeof( SystemColorsCollection ),
				binder.BindToType( "Infragistics.Shared.v5, Version=5.0.0.0, Culture=neutral, PublicKeyToken=null", "Infragistics.Shared.SystemColorsCollection" ) );
			Assert.Equal( typeof( TestItem ), binder.BindToType( "Renamed.Assembly", "Infragistics.Shared.Tests.TestItem" ) );
			Assert.Null( binder.BindToType( "Renamed.Assembly", "No.Such.Type" ) );
		}

		private class TestEvents : EventManagerBase
		{
			/// <summary>
			/// Three events, so valid indexes run from 0 to 2.
			/// </summary>
			public TestEvents() : base( 3 ) { }
			public bool Enabled( int index ) { return this.IsEnabled( index ); }
			public bool Enabled( int[] indexes ) { return this.IsEnabled( indexes ); }
			public void Enable( int index, bool enabled ) { this.SetEnabled( index, enabled ); }
			public bool Busy( int index ) { return this.InProgress( index ); }
		}

		[Fact]
		public void EventManagerEnablesAndDisablesEvents()
		{
			TestEvents events = new TestEvents();
			Assert.True( events.AllEventsEnabled );

			events.Enable( 1, false );
			Assert.False( events.Enabled( 1 ) );
			// The array form is false when any listed event is disabled.
			Assert.False( events.Enabled( new[] { 0, 1 } ) );
			Assert.True( events.Enabled( 2 ) );
			Assert.False( events.AllEventsEnabled );

			// Setting AllEventsEnabled to true enables every event again.
			events.AllEventsEnabled = true;
			Assert.True( events.Enabled( 1 ) );

			Assert.False( events.Busy( 0 ) );
			// Indexes outside 0 to 2 throw ArgumentOutOfRangeException naming eventIndex, for
			// reading and setting alike.
			ArgumentOutOfRangeException ex = Assert.Throws<ArgumentOutOfRangeException>( () => events.Busy( 3 ) );
			Assert.Equal( "eventIndex", ex.ParamName );
			Assert.StartsWith( "The event index is out of range.", ex.Message );
			Assert.Throws<ArgumentOutOfRangeException>( () => events.Enabled( -1 ) );
			Assert.Throws<ArgumentOutOfRangeException>( () => events.Enable( 3, true ) );
		}

		[Fact]
		public void SystemColorsCollectionHoldsTheSystemColors()
		{
			SystemColorsCollection colors = new SystemColorsCollection();
			// There are 26 colors, with ActiveBorder at 0 and Control at 4.
			Assert.Equal( 26, colors.Count );
			Assert.Equal( SystemColors.ActiveBorder, colors[0] );
			Assert.Equal( 4, colors.IndexOf( SystemColors.Control ) );
			Assert.False( colors.Contains( Color.Red ) );
		}
	}
}

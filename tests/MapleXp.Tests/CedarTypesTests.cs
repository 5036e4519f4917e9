/*
 * Checks three areas of Cedar. The first is the service controller's provider lifecycle. The
 * second is how the Tp value types convert between database values, strings and native values. The
 * third is the tray icon's tooltip limit. The controller tests subclass ServiceController only to
 * reach the protected GetProvider, and Provider counts its disposals so a test can tell which
 * instance was disposed. Tests in the "Cedar services" collection are not run in parallel with one
 * another by xUnit, because they touch the application-wide controllers.
 */
namespace MapleXp.Tests
{
	using System;
	using Cedar;
	using Cedar.Data.Types;
	using Cedar.Services;
	using Xunit;

	[Collection("Cedar services")]
	public class CedarServiceControllerTests
	{
		class Controller : ServiceController
		{
			public Controller(Type provided, Type defaultType) : base(provided, defaultType) {}
			/// <summary>
			/// Exposes the protected GetProvider, so a test can see which instance the controller
			/// serves.
			/// </summary>
			public object Provider { get { return GetProvider(); } }
		}

		public class Provider : DisposableEx, IComparable
		{
			public int Disposals;
			public int CompareTo(object other) { return 0; }
			/// <summary>
			/// Counts each Dispose call before passing it on to the base class.
			/// </summary>
			protected override void Dispose(bool fDisposing) { ++Disposals; base.Dispose(fDisposing); }
		}

		[Fact]
		public void DefaultProviderIsMadeOnceAndRemadeAfterItIsDisposed()
		{
			Controller controller = new Controller(typeof(IComparable), typeof(Provider));
			Provider made = (Provider)controller.Provider;
			// A second request returns the same instance, so the default provider is made only
			// once.
			Assert.Same(made, controller.Provider);

			made.Dispose();
			// After the cached default is disposed, the next request makes a new one.
			Provider remade = (Provider)controller.Provider;
			Assert.NotSame(made, remade);

			// A set provider replaces the local one, which is disposed; the set one never is.
			Provider external = new Provider();
			controller.SetProvider(external);
			// Setting an external provider disposed the locally made one exactly once.
			Assert.Equal(1, remade.Disposals);
			Assert.Same(external, controller.Provider);
			controller.SetProvider(null);
			// Clearing with null leaves the external provider undisposed.
			Assert.Equal(0, external.Disposals);
		}

		[Fact]
		public void ControllerRefusesWrongTypesAndHasNoProviderWithoutADefault()
		{
			Controller controller = new Controller(typeof(IComparable), null);
			// With no default type and nothing set, asking for a provider throws. A value or a
			// type that does not implement IComparable is refused as well.
			Assert.ThrowsAny<CedarException>(() => controller.Provider);
			Assert.ThrowsAny<CedarException>(() => controller.SetProvider(new object()));
			Assert.ThrowsAny<CedarException>(() => controller.SetProviderType(typeof(object)));

			// A default type that does not implement the provided interface throws on the first
			// request.
			Assert.ThrowsAny<CedarException>(() => new Controller(typeof(IComparable), typeof(object)).Provider);

			// No window manager until the application sets one (FwkNotifier relies on this); a cursor manager always.
			Assert.ThrowsAny<CedarException>(() => ApplicationFwk.GetManagerOfWindows());
			Assert.NotNull(ApplicationFwk.GetManagerOfCursor());
		}
	}

	public class CedarTpTypesTests
	{
		[Fact]
		public void TpInt32AndTpInt16ConvertDatabaseValuesAndStrings()
		{
			Assert.True(new TpInt32(DBNull.Value).IsNull);
			Assert.Equal(DBNull.Value, TpInt32.Null.NativeDb);
			Assert.Equal(7, new TpInt32((object)7).NativeDb);
			// A boxed long is refused even though 7 fits, because only a boxed Int32 is accepted.
			Assert.ThrowsAny<CedarException>(() => new TpInt32((object)7L));
			// Surrounding spaces are trimmed, a blank string gives Null, and trailing letters
			// throw.
			Assert.Equal(42, TpInt32.FromString(" 42 ").Native);
			Assert.True(TpInt32.FromString("  ").IsNull);
			Assert.ThrowsAny<CedarException>(() => TpInt32.FromString("12a"));

			Assert.True(new TpInt16(DBNull.Value).IsNull);
			Assert.Equal((short)3, TpInt16.FromString("3").Native);
			// 70000 is above Int16's maximum of 32767 and throws. A boxed int is also refused for
			// TpInt16.
			Assert.ThrowsAny<CedarException>(() => TpInt16.FromString("70000"));
			Assert.ThrowsAny<CedarException>(() => new TpInt16((object)3));
		}

		[Fact]
		public void NullEqualsOnlyNull()
		{
			Assert.True(TpInt32.Null == new TpInt32(DBNull.Value));
			Assert.True(TpInt32.Null != new TpInt32(0));
			Assert.True(new TpInt32(5).Equals(new TpInt32(5)));
			Assert.Equal(new TpInt32(5).GetHashCode(), new TpInt32(5).GetHashCode());

			DateTime when = new DateTime(2024, 3, 1, 8, 30, 0);
			Assert.True(new TpDateTime((object)when) == new TpDateTime(when));
			Assert.True(TpDateTime.Null != new TpDateTime(when));
			Assert.True(new TpDateTime(DBNull.Value).IsNull);
			Assert.ThrowsAny<CedarException>(() => new TpDateTime((object)"2024-03-01"));

			// Null and Empty differ. Both a null string and DBNull give Null, whose Native is ""
			// while its NativeDb is DBNull.
			Assert.True(TpString.Null != TpString.Empty);
			Assert.True(new TpString(DBNull.Value) == new TpString(null));
			Assert.Equal("", TpString.Null.Native);
			Assert.Equal(DBNull.Value, TpString.Null.NativeDb);
			Assert.ThrowsAny<CedarException>(() => new TpString((object)1));
		}

		[Fact]
		public void TpBooleanTakesOnlyBooleans()
		{
			Assert.Equal(true, new TpBoolean((object)true).NativeDb);
			Assert.Equal(DBNull.Value, new TpBoolean(DBNull.Value).NativeDb);
			// Only a boxed bool is taken, so a boxed integer 1 is refused.
			Assert.ThrowsAny<CedarException>(() => new TpBoolean((object)1));
		}
	}

	public class CedarTrayTests
	{
		[Fact]
		public void SuperNotifyIconStartsShowsAndRefusesALongTooltip()
		{
			// Not disposed: Mono cannot destroy a plain NativeWindow's handle (see the tray notes).
			Cedar.Components.SuperNotifyIcon icon = new Cedar.Components.SuperNotifyIcon();
			icon.Icon = System.Drawing.SystemIcons.Application;
			icon.Tooltip = "MapleXp";
			icon.Visible = true;
			icon.QueueBalloon("Task", "Running too long", Cedar.Win32.NiifFlags.Warning);

			Assert.True(icon.EffectiveVisibility);
			// A 128-character tooltip throws, and the icon keeps its previous tooltip.
			Assert.ThrowsAny<CedarException>(() => icon.Tooltip = new string('x', 128));
			Assert.Equal("MapleXp", icon.Tooltip);
		}
	}
}

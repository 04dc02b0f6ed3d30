namespace MelnoRio
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using ADODB;
	using RensaTo;
	using System;
	using System.Reflection;
	
	
	/// <summary>
	/// Obiekt zalogowanego operatora.</summary>
	
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("A92ABF41-5D5A-4A11-8B0B-8EFE5107B133")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface ILogin : IBaseRoot
	{
		
		/// <summary>
		/// Zmienne globalne Operatora.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2000)]
		RensaTo.Dictionary Variables
		{
			[System.Runtime.InteropServices.DispIdAttribute(2000)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Odczytuje parametry stanowiskowe
		/// </summary>
		/// <param name="bConfig">Jeżeli 0 (normalna eksploatacja)) otwierać na bazie firmy. Jeżeli 1 otwierać tylko się na bazie konfiguracyjnej (Przy restructure) Jeżeli 2 Otwierać tylko się na bazie firmy dla celów niesynchronizowanych</param>
		/// <returns>Połączenie ADO do bazy operatora z którego należy stworzyć obiekt sesji</returns>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ADODB.Connection GetConnection([System.Runtime.InteropServices.InAttribute()] int bConfig = 0);
		
		/// <summary>
		/// Zwalnia połączenie
		/// </summary>
		/// <param name="pCN">Połączenie ADO do bazy operatora</param>
		/// <param name="bConfig">Cała metoda na potrzeby konwersji. Ten parametr nie powinien być nigdy używany w NOWYCH programach</param>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PushBackConnection([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ADODB.Connection pCN, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int bConfig);
		
		/// <summary>
		/// Tworzy obiekt AdoSession
		/// </summary>
		/// <returns>Nowy obiekt IAdoSession z uzyskanego w czasie logowania firmą i rokiem</returns>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		AdoSession CreateSession();
		
		/// <summary>
		/// Aktywny handle Firmy
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		IFirm Firm
		{
			[System.Runtime.InteropServices.DispIdAttribute(6)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Obecnie zalogowany Operator
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		int OperatorID
		{
			[System.Runtime.InteropServices.DispIdAttribute(8)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Aplikacja 'nadrzędna' dla OPTIMY
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		Application Application
		{
			[System.Runtime.InteropServices.DispIdAttribute(9)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Powoduje utworzenie nowego obiektu COM.
		/// </summary>
		/// <param name="sClassName">Nazwa klasy COM tworzonego obiektu</param>
		/// <returns>Nowo utworzony obiekt</returns>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object CreateObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sClassName);
		
		/// <summary>
		/// Czyści stany wewnętrznych obiektów
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ClearState();
		
		/// <summary>
		/// Dzisiejsza data
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		double DateToday();
		
		/// <summary>
		/// Udostępnienie id stanowiska
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		int StanowiskoID
		{
			[System.Runtime.InteropServices.DispIdAttribute(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Parametry operatora
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		ParametryOperatora OperatorParam
		{
			[System.Runtime.InteropServices.DispIdAttribute(14)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Tablica modułów używanych przez aktualny moduł. Ustawiane w programie "pierwotnym".
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(15)]
		[System.Runtime.CompilerServices.IndexerNameAttribute("Moduly")]
		int this[[System.Runtime.InteropServices.InAttribute()] int vIndex]
		{
			[System.Runtime.InteropServices.DispIdAttribute(15)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(15)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		/// <summary>
		/// Konfiguracja programu.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName()]
		string get_ConfigValue([System.Runtime.InteropServices.InAttribute()] int lId);
		
		/// <summary>
		/// Konfiguracja programu.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName()]
		void set_ConfigValue([System.Runtime.InteropServices.InAttribute()] int lId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pVal);
		
		/// <summary>
		/// [DEPRECATED] Nieużywana
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(17)]
		int DBSizeLimitExceeded
		{
			[System.Runtime.InteropServices.DispIdAttribute(17)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Udostępnienie wersji SQL Servera
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(18)]
		int SQLServerVersion
		{
			[System.Runtime.InteropServices.DispIdAttribute(18)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// [DEPRECATED] Nieużywana
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(19)]
		int TablesSize
		{
			[System.Runtime.InteropServices.DispIdAttribute(19)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Przekroczony rozmiar bazy danych?
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(20)]
		int TablesSizeLimitExceeded
		{
			[System.Runtime.InteropServices.DispIdAttribute(20)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Przypisuje informacje o operatorze do obiektu Connection
		/// </summary>
		/// <param name="pCN">Obiekt Connection</param>
		[System.Runtime.InteropServices.DispIdAttribute(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetContextInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ADODB.Connection pCN);
		
		/// <summary>
		/// Rejestruje operacje operatorów
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(22)]
		int RejestrujOperacjeOperatora
		{
			[System.Runtime.InteropServices.DispIdAttribute(22)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Tworzy obiekt AdoSession
		/// </summary>
		/// <returns>Nowy obiekt IAdoSession z uzyskanego w czasie logowania firmą i rokiem</returns>
		[System.Runtime.InteropServices.DispIdAttribute(23)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		AdoSession CreateSessionInDatabase([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Firm);
		
		/// <summary>
		/// Sprawdza czy zostaja przekroczone warunki licencji
		/// </summary>
		/// <param name="isConfig">true czy jest otwarte firma konfiguracyjna</param>
		/// <returns>Czy przekroczony rozmiar tabel</returns>
		[System.Runtime.InteropServices.DispIdAttribute(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int TablesSizeLimitExceededEx([System.Runtime.InteropServices.InAttribute()] int isConfig);
		
		/// <summary>
		/// Podaje rozmiar firmy i firmy konfiguracyjnej w kB. Zwraca recordset: RozmiarFirmy INT, RozmiarFirmyKonfiguracyjnej INT, UżytkownikiNiewidoczni INT
		/// </summary>
		/// <returns>recordset: RozmiarFirmy INT, RozmiarFirmyKonfiguracyjnej INT, UżytkownikiNiewidoczni INT</returns>
		[System.Runtime.InteropServices.DispIdAttribute(25)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ADODB.Recordset GetDataSizesCompany();
	}
	
	/// <summary>
	/// Event wysyłany przed wyjściem z programu.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("C731525F-F4C2-4C42-B5C2-B046DA58E08F")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface ILogoutEvent
	{
		
		/// <summary>
		/// Zdarzenie wywoływane przed zamknięciem programu
		/// </summary>
		[System.Runtime.InteropServices.PreserveSigAttribute()]
		[System.Runtime.InteropServices.DispIdAttribute(200)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnLogoutEvent();
	}
	
	/// <summary>
	/// Monolog wyboru miesiąca i roku.
	/// </summary>
	[System.Reflection.DefaultMemberAttribute("IsEmpty")]
	[System.Runtime.InteropServices.GuidAttribute("9BE1537F-39D6-4D61-9129-8236C3E54EA2")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface IMonthYearExt
	{
		
		/// <summary>
		/// Weryfikacja poprawności danych
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Verify();
		
		/// <summary>
		/// Wywołanie wsteczne
		/// </summary>
		/// <param name="_rParent">Obiekt nadrzędny</param>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InitializeParent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object _rParent);
		
		/// <summary>
		/// Inicjalizuje Monolog
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10020)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Init([System.Runtime.InteropServices.InAttribute()] int bReadOnly);
	}
	
	/// <summary>
	/// Interface komponentu IOPMessageBox 1.0
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ComConversionLossAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("385DAD36-858F-4F1B-AAB8-742B1B1E04E6")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	public interface IOPMessageBox
	{
		
		/// <summary>
		/// Wyświetla oknko komunikatu
		/// </summary>
		/// <param name="Number">Numer komunikatu</param>
		/// <param name="Text">Przekazany tekst co do wyświetlenia</param>
		/// <returns>W zależności od ustawień, możliwe wartości: 1,3,6,7.</returns>
		[System.Runtime.InteropServices.PreserveSigAttribute()]
		[System.Runtime.InteropServices.DispIdAttribute(180)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Show([System.Runtime.InteropServices.InAttribute()] int Number, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
		
		/// <summary>
		/// Reakcje na wyświetlane komunikatów
		/// </summary>
		/// <param name="Number">Numer komunikatu</param>
		/// <param name="Text">Przekazany tekst</param>
		/// <returns>Treść informacji zwrotnej</returns>
		[System.Runtime.InteropServices.PreserveSigAttribute()]
		[System.Runtime.InteropServices.DispIdAttribute(181)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int ShowInCurrentViewContext([System.Runtime.InteropServices.InAttribute()] int Number, [System.Runtime.InteropServices.InAttribute()] System.IntPtr Text);
	}
	
	/// <summary>
	/// Interface wymagany dla komponenty implementującej zdarzenia Przyrostu Okresu. 
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("78C0CE59-A957-418F-B391-ABA2F2DFA0BF")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	public interface IOnChangePeriod
	{
		
		/// <summary>
		/// Wywoływane po zmianie roku lub miesiąca w oknie parametrów w Optimie.
		/// </summary>
		/// <param name="pPeriodExt">Wskaźnik na okres programu Optima.</param>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnChangePeriod([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] PeriodExt pPeriodExt);
	}
	
	/// <summary>
	/// Interface którego muszą implementować moduły obsługujące discard (usuwanie pozycji z listy).
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("EE1768A8-909B-4975-A175-D6B1B80C3241")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface IOnDeleteObject
	{
		
		/// <summary>
		/// Zdarzenie wywoływane przed skasowaniem wszystkich obiektów kolekcji
		/// </summary>
		/// <param name="pCollection">Wskaźnik na zaznaczoną kolekcję obiektów.</param>
		[System.Runtime.InteropServices.DispIdAttribute(1146)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WillDelete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
		
		/// <summary>
		/// Zdarzenie wywoływane po zakończeniu kasowania wszystkich obiektów kolekcji.
		/// </summary>
		/// <param name="pCollection">Wskaźnik na zaznaczoną kolekcję obiektów.</param>
		[System.Runtime.InteropServices.DispIdAttribute(1145)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteCompleted([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
	}
	
	/// <summary>
	/// Interfejs do pobierania informacji o rodzaju obiektu Optimy
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("0B13B89B-0D84-4B5C-8513-68265CDCFF0D")]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface IOptimaObjectTypeInfo
	{
		
		/// <summary>
		/// Typ obiektu
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		int Type
		{
			[System.Runtime.InteropServices.DispIdAttribute(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Podtyp obiektu
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		int SubType
		{
			[System.Runtime.InteropServices.DispIdAttribute(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Numer Id obiektu
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		int ID
		{
			[System.Runtime.InteropServices.DispIdAttribute(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Numer
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		string Name
		{
			[System.Runtime.InteropServices.DispIdAttribute(4)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Opis
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		string Description
		{
			[System.Runtime.InteropServices.DispIdAttribute(5)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Data
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		System.DateTime Date
		{
			[System.Runtime.InteropServices.DispIdAttribute(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Termin
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		System.DateTime DateLimit
		{
			[System.Runtime.InteropServices.DispIdAttribute(7)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Kod podmitu 
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		int SubjectType
		{
			[System.Runtime.InteropServices.DispIdAttribute(8)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Id podmiotu
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		int SubjectId
		{
			[System.Runtime.InteropServices.DispIdAttribute(9)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Wartość
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		double Value
		{
			[System.Runtime.InteropServices.DispIdAttribute(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Kod waluty
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		string Currency
		{
			[System.Runtime.InteropServices.DispIdAttribute(11)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// EMail podmiotu
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		string EMailTo
		{
			[System.Runtime.InteropServices.DispIdAttribute(12)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		string EMailCC
		{
			[System.Runtime.InteropServices.DispIdAttribute(13)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Operacja modułowa
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		int ModOpeId
		{
			[System.Runtime.InteropServices.DispIdAttribute(14)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Numer pełny - dotyczy tylko dokumentów
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(15)]
		string FullNumber
		{
			[System.Runtime.InteropServices.DispIdAttribute(15)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Data urodzenia
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		System.DateTime BirthDate
		{
			[System.Runtime.InteropServices.DispIdAttribute(16)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Pesel
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(17)]
		string Pesel
		{
			[System.Runtime.InteropServices.DispIdAttribute(17)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Hasło wydruku
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(18)]
		string PasswordForPrintout
		{
			[System.Runtime.InteropServices.DispIdAttribute(18)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
	
	/// <summary>
	/// Interface obsługujący parametry auto wykonywania funkcji dodatkowych
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("FF3A4D70-9CD2-4D44-9A9F-6D4E8025450B")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface IParametryAutoWykonFunDod
	{
		
		/// <summary>
		/// Ustawia wartości domyślne
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1999)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetParam();
	}
	
	/// <summary>
	/// Interface obsługi parametrów operatora
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("A5809F3B-F2B9-4F6D-B66E-A5A7377B3CB4")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface IParametryOperatora
	{
		
		/// <summary>
		/// Reset parametrów
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1999)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetParam();
	}
	
	/// <summary>
	/// Monolog wywoływany przy zmianie okresu
	/// </summary>
	[System.Reflection.DefaultMemberAttribute("IsEmpty")]
	[System.Runtime.InteropServices.GuidAttribute("989C2EFE-D47F-4FC1-9496-B55E8EBA3518")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface IPeriodExt
	{
		
		/// <summary>
		/// Weryfikacja poprawności danych
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Verify();
		
		/// <summary>
		/// Wywołanie wsteczne
		/// </summary>
		/// <param name="_rParent">Obiekt nadrzędny</param>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InitializeParent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object _rParent);
		
		/// <summary>
		/// Inicjalizuje Monolog
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10020)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Init([System.Runtime.InteropServices.InAttribute()] int bReadOnly);
	}
	
	/// <summary>
	/// Interfejs obsługi wydruków
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("98D8A669-9D9A-4582-86D2-2148F075AA78")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface IPrintTool
	{
		
		/// <summary>
		/// Dodaje kod drukowania
		/// </summary>
		/// <param name="szCode">Parametry drukowania oddzielone spacją</param>
		[System.Runtime.InteropServices.DispIdAttribute(10001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddCode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCode);
		
		/// <summary>
		/// Metoda wyświetlająca wydruk
		/// </summary>
		/// <param name="szProgId">ProgID wyszukiwarki</param>
		/// <param name="vWhere">Nieużywane</param>
		/// <param name="szCmd">Nieużywane</param>
		[System.Runtime.InteropServices.DispIdAttribute(10002)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object Execute([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szProgId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vWhere, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string szCmd);
	}
	
	/// <summary>
	/// Interface reprezentujący obiekt IReference
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("BF46FEEA-724C-4991-8774-D0153A8DC2DF")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface IReference
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(23)]
		ISession Session
		{
			[System.Runtime.InteropServices.DispIdAttribute(23)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(1000000000)]
		object Object
		{
			[System.Runtime.InteropServices.DispIdAttribute(1000000000)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void ILogoutEvent_OnLogoutEventEventHandler();
	
	/// <summary>
	/// Specifies how an object should be saved.
	/// </summary>
	
	[System.Runtime.InteropServices.GuidAttribute("E367BAA6-44B1-4385-810F-093167EE3C44")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface ISaveable
	{
		[System.Runtime.InteropServices.DispIdAttribute(1991)]
		int ROSaveMode
		{
			[System.Runtime.InteropServices.DispIdAttribute(1991)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1991)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSave([System.Runtime.InteropServices.InAttribute()] SaveType _iAction);
	}
	
	/// <summary>
	/// ActiveXScript runner for VBScript, JScript. Abilitiy to evaluate expresions and call scripts.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("25EA395D-34DB-4B1F-A68B-BA11047BCCA9")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
	public interface IScriptRunner
	{
		
		/// <summary>
		/// <para>Evaluates expression.</para>
		/// </summary>
		/// <param name="sExpr">Expression</param>
		/// <param name="vContext">Context</param>
		/// <returns>Result of evaluation</returns>
		/// <example>
		/// <code>
		/// runner.Eval('10 * 10 + 5'); // 105
		/// runner.Eval('10 &gt; 11'); // false
		/// runner.Eval('10 + 5 &gt; 10'); // true
		/// </code>
		/// </example>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object Eval([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExpr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContext);
		
		/// <summary>
		/// <para>Add code to runner.</para>
		/// </summary>
		/// <param name="sCode">Scrpt code</param>
		[System.Runtime.InteropServices.DispIdAttribute(24)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddCode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCode);
		
		/// <summary>
		/// <para>Remove all code and objects added.</para>
		/// </summary>
		/// <example>
		/// <code>
		/// runner.Reset();
		/// </code>
		/// </example>
		[System.Runtime.InteropServices.DispIdAttribute(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
		
		/// <summary>
		/// <para>Add object to runtime environment.</para>
		/// <para>Objects added to runner are have global scope for code and expressions.</para>
		/// </summary>
		/// <param name="sName">Name</param>
		/// <param name="pObj">Object (must expose IDispatch interface)</param>
		/// <example>
		/// <code>
		/// runner.AddObject('Login', login); // Add login object to runner.
		/// if (runner.Eval('false')) {
		///    login.Variables['VAR'] = 'VAL'; // do not execute
		/// }
		/// if (runner.Eval('true')) {
		///    login.Variables['VAR'] = 'VAL';
		/// }
		/// </code>
		/// </example>
		[System.Runtime.InteropServices.DispIdAttribute(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObj);
		
		/// <summary>
		/// <para>Executes statment.</para>
		/// </summary>
		/// <param name="sCode">Statment</param>
		[System.Runtime.InteropServices.DispIdAttribute(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExecuteStatment([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCode);
		
		/// <summary>
		/// Evaluate expression - like Eval, but add trace in case of exception.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(29)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object EvalTrace([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RensaTo.Trace pTrace, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExpr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContext);
		
		/// <summary>
		/// Gets reference to evaluating script runner object identyfied by name.
		/// </summary>
		/// <param name="sName">Object name</param>
		[System.Runtime.InteropServices.DispIdAttribute(30)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object GetObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName);
	}
}

// Интерфейс (панель) пользователя с зеброй строк для отображения данных
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace	Sellezo.TelvaNix.Vissup
{
//=================================================================
//					class KitPanelZebra
//=================================================================
public partial class KitPanelZebra : KitPanel
{
	#region Модификаторы доступа для констант
							// "Неизвестный" индекс
	public static int		UnknownIndex
	{
		get {return -1;}
	}
	#endregion

	#region Члены класса
	private bool			_mouseOverRowSupported = false;
	private bool			_rowIconVisible = false;
	private Color			_zebraColor = Color.FromArgb(255, 103, 103, 103);

	private	RowsBodyZebra	_rowsBody = new RowsBodyZebra();
	private	int				_moveredRowIndex	= UnknownIndex;
	private	int				_selectedRowIndex	= UnknownIndex;
	private int				_lastAppendRow		= UnknownIndex;

	private	System.Collections.Generic.List<ZebraRowsItem>	_rows = new System.Collections.Generic.List<ZebraRowsItem>();

	private System.Windows.Forms.Timer	_timer;
	private	int				_timerCount = 0;
	private	readonly int	_timerMaxCount = 1;
	private	readonly int	_timerInterval = 150;
	private System.Windows.Forms.ImageList imlRxIn;
	private System.Windows.Forms.ImageList imlRowIcons;

	private LinearGradientBrush RowFill1Brush
	{
		// Each read creates a new brush sized to the current _rowsRect, so callers must dispose
		// it.
		get {return new LinearGradientBrush(_rowsRect, Color.FromArgb(14, 65, 127), Color.FromArgb(0,
			14, 65, 127), 180f);}
	}
	private SolidBrush RowFill2Brush
	{
		get {return new SolidBrush(Color.FromArgb(102, Color.Black));}
	}
	private	enum	AppendRowLocation
	{
		Above,
		Below,
		Inside
	}
	#endregion

	#region Конструктор
	public	KitPanelZebra()
	{
		InitializeComponent();
		_timer = new System.Windows.Forms.Timer();
		_timer.Interval = _timerInterval;
		_timer.Tick += TimerCallback;
	}
	#endregion

	#region ScrollActiveArea
	/// <summary>
	/// Разрешает скролинг.
	/// <br/>Разрешает движение кнопок на участке, включая место под скроллбар.
	/// </summary>
	protected override bool ScrollDownEnabled
	{
		get
		{
			bool		r = false;

			if (ViewMode == ViewModes.Values)
			{
				r = _rowsBody.ScrollDownEnabled;
			}
			else
			{
				r = base.ScrollDownEnabled;
			}
			return	r;
		}
	}
	//-------------------------------------
	protected override bool ScrollUpEnabled
	{
		get
		{
			bool		r = false;

			if (ViewMode == ViewModes.Values)
			{
				r = _rowsBody.ScrollUpEnabled;
			}
			else
			{
				r = base.ScrollUpEnabled;
			}
			return	r;
		}
	}
	#endregion	// ScrollActiveArea

	#region Свойства
	/// <summary>
	/// Разрешает отображение пиктограмм для строк.
	/// </summary>
	[System.ComponentModel.Description("Разрешает отображение пиктограмм для строк.")]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Category("SellezoPanel")]
	public	bool	RowIconVisible
	{
		get {return _rowIconVisible;}
		set
		{
			if (_rowIconVisible != value)
			{
				_rowIconVisible = value;
				Invalidate(_rowsRect);
			}
		}
	}
	//-------------------------------------
	/// <summary>
	/// Разрешает отображение выделенной строки под указателем мыши.
	/// </summary>
	[System.ComponentModel.Description("Разрешает отображение выделенной строки под указателем мыши.")]
	[System.ComponentModel.Category("SellezoPanel")]
	[System.ComponentModel.Browsable(true)]
	public	bool	MouseOverRowSupported
	{
		get {return _mouseOverRowSupported;}
		set
		{
			_mouseOverRowSupported = value;
			Invalidate(_rowsRect);
		}
	}
	//-------------------------------------------------------------
	[System.ComponentModel.Browsable(false)]
	public	int	MoveredRowIndex
	{
		get {return _moveredRowIndex;}
	}
	//-------------------------------------------------------------
	[System.ComponentModel.Browsable(false)]
	public	int	SelectedRowIndex
	{
		get {return _selectedRowIndex;}
		set
		{
			_selectedRowIndex = value;
			Invalidate(_rowsRect);
		}
	}
	#endregion	// Свойства

	#region Методы
	/// <summary>
	/// Добавляет новую строку в конец компонента или изменяет ячейки строки, если передан её индекс.
	/// </summary>
	/// <param name="cells">Ячейки строки</param>
	/// <param name="rowIndex">Индекс строки</param>
	public	void	AppendRow(string[] cells, int rowIndex)
	{
		ZebraRowsItem	item = new ZebraRowsItem(cells, 0, false, false);

		AppendRow(item, rowIndex);
	}
	/// <summary>
	/// Добавляет новые строки в конец компонента.
	/// </summary>
	/// <param name="cellsList">Список ячеек добавляемых строк</param>
	public	void	AppendRowRange(System.Collections.Generic.List<string[]> cellsList)
	{
		System.Collections.Generic.List<ZebraRowsItem>		rowsList = new System.Collections.Generic.List<ZebraRowsItem>();
		ZebraRowsItem		item;

		foreach (string[] cells in cellsList)
		{
			item = new ZebraRowsItem(cells);
			rowsList.Add(item);
		}
		AppendRowRange(rowsList);
	}
	/// <summary>
	/// Добавляет новую строку в конец компонента или изменяет строку, если передан её индекс.
	/// </summary>
	/// <param name="item">Строка</param>
	/// <param name="rowIndex">Индекс строки</param>
	public	void	AppendRow(ZebraRowsItem item, int rowIndex)
	{
		// The timer is stopped first so a tick left over from an earlier append cannot spend the
		// new countdown; the blink then always restarts from _timerMaxCount for the row just
		// written.
		_timer.Stop();
		// Any index outside the list, including UnknownIndex, appends at the end; an index in
		// range replaces that row, so the caller passes -1 to add.
		if (rowIndex < 0 || rowIndex >= _rows.Count)
		{
			_rows.Add(item);
			_lastAppendRow = _rows.Count - 1;
			// Существующие в таблице строки не смещаются, а добавленная строка встраивается в конец таблицы.
		}
		else
		{
			_rows[rowIndex] = item;
			_lastAppendRow = rowIndex;
		}
		// Outside Values mode the row is stored but nothing blinks; _timerCount keeps its old
		// value.
		if (ViewMode == ViewModes.Values)
		{
			_timerCount = _timerMaxCount;
			_timer.Start();
			Invalidate();
		}
	}
	/// <summary>
	/// Добавляет новые строки в конец компонента.
	/// </summary>
	/// <param name="rowsList">Список добавляемых строк</param>
	public	void	AppendRowRange(System.Collections.Generic.List<ZebraRowsItem> rowsList)
	{
		// Bulk rows are added without setting _lastAppendRow or starting the timer, so a range
		// append never blinks.
		_rows.AddRange(rowsList);
		if (ViewMode == ViewModes.Values)
		{
			Invalidate();
		}
	}
	//--------------------------------------
	/// <summary>
	/// Очищает значения компонента, без очистки заголовка.
	/// </summary>
	public	void	ClearValues()
	{
		_rows.Clear();
		// Every index resets to UnknownIndex and the blink count to 0, so no highlight or arrow
		// refers to a row that no longer exists.
		_rowsBody.Clear();
		_lastAppendRow = UnknownIndex;
		_moveredRowIndex = UnknownIndex;
		_selectedRowIndex = UnknownIndex;
		_timerCount = 0;
		Invalidate();
	}
	//--------------------------------------
	/// <summary>
	/// Добавляет признак "Мёртвая строка" (с затемнением) на строку компонента.
	/// </summary>
	/// <param name="rowIndex">Индекс строки, в которую добавляется признак Мёртвой</param>
	public	void	RefreshDeadRow(int rowIndex)
	{
		// Out-of-range indices are ignored; only the rectangle of that row is repainted.
		if (rowIndex >= 0 && rowIndex < _rows.Count)
		{
			_rows[rowIndex].Dead = true;
			var		rect = _rowsBody.GetRowRectangle(rowIndex);
			Invalidate(rect);
		}
	}
	#endregion

	#region События
	protected override void OnLostFocus(EventArgs e)
	{
		// The hover index is cleared without repainting, so the old hover frame stays until the
		// next invalidate.
		if (_moveredRowIndex != UnknownIndex)
		{
			_moveredRowIndex = UnknownIndex;
		}
		base.OnLostFocus(e);
	}
	//-------------------------------------------------------------
	protected override	void	OnMouseMove(MouseEventArgs e)
	{
		int		moveredRowIndex;

		base.OnMouseMove(e);
		if (ViewMode == ViewModes.Values)
		{
			moveredRowIndex = _rowsBody.GetMousedRowIndex(e.Location);
			if (_moveredRowIndex != moveredRowIndex)
			{
				_moveredRowIndex = moveredRowIndex;
				Invalidate(_rowsRect);
			}
		}
	}
	//-------------------------------------
	/// <summary>
	/// Генерация жизни!
	/// </summary>
	//-----------------------------------------------
	private	void	TimerCallback(object sender, EventArgs e)
	{
		// The count goes down before the test, so one more repaint happens at zero;
		// DrawAnimatedRow draws nothing at zero, which clears the last highlight. The next tick
		// makes it negative and stops the timer.
		_timerCount--;
		if (_timerCount >= 0)
		{
			Invalidate();
		}
		else
		{
			_timer.Stop();
		}
	}
	#endregion

	#region Рисование
	/// <summary>
	/// Рисует строки с данными.
	/// </summary>
	/// <param name="g">Графический холст</param>
	/// <param name="rect">Область рисования строк с данными</param>
	/// <param name="labels">Подзаголовки (ярлыки)</param>
	//-------------------------------------
	protected override	void DrawRows(Graphics g, RectangleF rect, string[] labels)
	{
		Brush			brush  = new SolidBrush(this.ForeColor);			// НЕ ТРОГАТЬ ! 17.08.17
		Brush			zebraBrush = new SolidBrush(_zebraColor);			// не удалять
		Font			fontCommon = StringFont;
		RectangleF		txtRect;

		try
		{
			// With no rows neither the labels nor the layout are measured, so an empty panel draws no
			// labels or divider line.
			if (_rows.Count == 0)
			{
				return;
			}
			int				leftImageWidth = RowIconVisible ? imlRowIcons.ImageSize.Width : 0;

			// Measure must run before any use of LabelsRect, ColumnsWidth, TopRowIndex or row
			// rectangles below, since they come from this call.
			_rowsBody.Measure(g, rect, fontCommon, labels, _rows, leftImageWidth);
			// Подзаголовки.
			if (labels != null && labels.Length > 0)
			{
				float		x, y;
				Brush		b;

				x = _rowsBody.LabelsRect.X;
				y = _rowsBody.LabelsRect.Y;
				for (int n = 0; n < labels.Length; n++)
				{
					// Even columns use the fore colour and odd columns the zebra colour; for
					// example, columns 0 and 2 are fore-coloured and column 1 is zebra-coloured.
					b = ((n & 1) == 0) ? brush : zebraBrush;
					g.DrawString(labels[n], fontCommon, b, x, y);
					// ColumnsWidth must hold at least as many entries as labels and as cells in
					// any row.
					x += _rowsBody.ColumnsWidth[n];
				}
				x = _rowsBody.LabelsRect.X;
				// The divider sits 4 pixels above the bottom edge of the label strip.
				y += _rowsBody.LabelsRect.Height - 4;	// 10.05.17
				g.DrawLine(Pens.DarkGray, x, y, x + _rowsBody.LabelsRect.Width - 2, y);
			}
			// Значения.
			for (int rowIndex = _rowsBody.TopRowIndex; rowIndex < (_rowsBody.TopRowIndex + _rowsBody.VisibleRowsCount); rowIndex++)
			{
				Rectangle	rowRect = _rowsBody.GetRowRectangle(rowIndex);
				// Пиктограммы
				if (leftImageWidth > 0)
				{
					imlRowIcons.Draw(g, rowRect.X, rowRect.Y + 2, _rows[rowIndex].IconIndex);
				}
				// Курсор.
				if (MouseOverRowSupported)
				{
					// The selected colour wins when a row is both selected and hovered.
					if (rowIndex == _selectedRowIndex || rowIndex == _moveredRowIndex)
					{
						Color	color = (rowIndex == _selectedRowIndex ? Color.DarkGray : Color.DarkOliveGreen);
						using (Pen pen = new Pen(color))
						{
							pen.DashStyle = DashStyle.Dash;
							Rectangle rect2 = Rectangle.Inflate(rowRect, -2, -2);
							g.DrawRectangle(pen, rect2);
						}
					}
				}
				// The alarm gradient is filled before the text so the text stays on top. The dead
				// shading is filled after the text, so it dims the text too.
				if (_rows[rowIndex].Alarmed)
				{
					using (Brush b = RowFill1Brush)
					{
						g.FillRectangle(b, rowRect);
					}
				}
				// The text starts after the icon width, which is 0 when icons are hidden.
				txtRect	= new RectangleF(rowRect.X + leftImageWidth, rowRect.Y, _rowsBody.LabelsRect.Width, _rowsBody.LabelsRect.Height);

				string[]	cells = _rows[rowIndex].Cells;
				for (int j = 0; j < cells.Length; j++)
				{
					Brush	b = ((j & 1) == 0) ? brush : zebraBrush;
					g.DrawString(cells[j], fontCommon, b, txtRect.X, txtRect.Y);
					txtRect.X += _rowsBody.ColumnsWidth[j];
				}
				if (_rows[rowIndex].Dead)
				{
					using (Brush b = RowFill2Brush)
					{
						g.FillRectangle(b, rowRect);
					}
				}
			}
			DrawAnimatedRow(g);
		}
		finally
		{
			// StringFont is disposed after each paint, so every read of StringFont must give a new
			// font that this method owns.
			if (fontCommon != null)		fontCommon.Dispose();
			brush.Dispose();
			zebraBrush.Dispose();
		}
	}
	//-------------------------------------------------------------
	/// <summary>
	/// Анимация только что добавленной строки.
	/// </summary>
	/// <param name="g"></param>
	private	void	DrawAnimatedRow(Graphics g)
	{
		if (_timerCount > 0 && _lastAppendRow > UnknownIndex)
		{
			// The on-screen check uses the same range as the row loop, so the highlight only lands
			// on a row just drawn.
			if (_lastAppendRow >= _rowsBody.TopRowIndex && _lastAppendRow < (_rowsBody.TopRowIndex + _rowsBody.VisibleRowsCount))
			{
				Rectangle	rowRect = _rowsBody.GetRowRectangle(_lastAppendRow);
				if (rowRect.Width > 0)
				{
					// The row is shaded only when the countdown has the same parity as
					// _timerMaxCount; with _timerMaxCount = 1, AppendRow sets the count to 1, the
					// first paint shades and the first tick drops it to 0, which ends the blink. A
					// larger odd maximum would alternate shaded and plain frames.
					if ((_timerCount & 1) == (_timerMaxCount & 1))
					{
						int			x, y;

						// Marker icons are placed just left and right of the row rectangle and
						// centred vertically; for a 20-pixel row and a 16-pixel icon, y is row Y +
						// 2.
						x = rowRect.X - imlRxIn.ImageSize.Width;
						y = rowRect.Y + (rowRect.Height - imlRxIn.ImageSize.Height) / 2;
						imlRxIn.Draw(g, x, y, (int)AppendRowLocation.Inside);
						// Иконка справа от строки.
						x = rowRect.X + rowRect.Width;
						imlRxIn.Draw(g, x, y, (int)AppendRowLocation.Inside);
						using (SolidBrush highlight = new SolidBrush(Color.FromArgb(68, _zebraColor)))
							g.FillRectangle(highlight, rowRect);
						// Подсветка фона
					}
					else
					{
						return;
					}
				}
			}
			else	// Строка не видна на экране
			{
				if ((_timerCount & 1) == (_timerMaxCount & 1))
				{
					int			x, y;

					// For an off-screen row a single arrow is centred horizontally, above the rows
					// area if the row lies before the page, otherwise below it.
					x = _rowsRect.X + (_rowsRect.Width - imlRxIn.ImageSize.Width) / 2;
					if (_lastAppendRow < _rowsBody.TopRowIndex)
					{
						y = _rowsRect.Y - imlRxIn.ImageSize.Height;
						imlRxIn.Draw(g, x, y, (int)AppendRowLocation.Above);
					}
					else
					{
						y = _rowsRect.Y + _rowsRect.Height;
						imlRxIn.Draw(g, x, y, (int)AppendRowLocation.Below);
					}
				}
			}
		}
	}
	#endregion

	#region Методы для нажатых кнопок
	//-------------------------------------------------------------------
	/// <summary>
	/// Перемещает строки на одну страницу вверх
	/// </summary>
	protected override void MovePageDown()
	{
		if (ViewMode == ViewModes.Values)
		{
			// The page change only moves TopRowIndex by RowsPerPage; any clamping is left to the
			// _rowsBody setter.
			_rowsBody.TopRowIndex += _rowsBody.RowsPerPage;
		}
		base.MovePageDown();
	}
	//-------------------------------------------------------------------
	/// <summary>
	/// Перемещает строки на одну страницу вниз
	/// </summary>
	protected override	void	MovePageUp()
	{
		if (ViewMode == ViewModes.Values)
		{
			_rowsBody.TopRowIndex -= _rowsBody.RowsPerPage;
		}
		base.MovePageUp();
	}
	#endregion	// Методы для нажатых кнопок

}	// class KitPanelZebra

}	// namespace Sellezo.TelvaNix.Vissup

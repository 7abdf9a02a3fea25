/*
 * Keeps a pair of date-time pickers and a reset button in step with the time span of a loaded
 * message store, and pushes the chosen span into that store as a range filter. SetTargetDataStore
 * records the data bounds and sets the picker limits. Each picker's Validating handler clamps its
 * value before its Validated handler applies the filter. The reset button restores the full bounds
 * and reapplies them. The constructor calls SetTargetDataStore with null, so the pickers stay
 * hidden until a store with both a start and an end timestamp is given.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElraTec;

namespace BradeRix
{
  class RangeHandler
  {
    DateTimePicker m_startPicker;
    DateTimePicker m_endPicker;
    ToolStripButton m_resetButton;

    public  DateTime StartTime { get { return m_startPicker.Value; } }
    public  DateTime EndTime { get { return m_endPicker.Value; } }

    DateTime m_dataStartTime;
    DateTime m_dataEndTime;

    FIXMessageStreamDataStore m_dataStore;

    public RangeHandler( DateTimePicker in_startPicker, DateTimePicker in_endPicker, ToolStripButton in_resetButton )
    {
      m_startPicker = in_startPicker;
      m_endPicker = in_endPicker;
      m_resetButton = in_resetButton;

      m_startPicker.Validating += new CancelEventHandler( StartPicker_Validating );
      m_startPicker.Validated += new EventHandler( Picker_RangeChanged );

      m_endPicker.Validating += new CancelEventHandler( EndPicker_Validating );
      m_endPicker.Validated += new EventHandler( Picker_RangeChanged );

      m_resetButton.Click += new EventHandler( ResetButton_Click );

      SetTargetDataStore( null );
    }

    public void
    SetTargetDataStore( FIXMessageStreamDataStore in_dataStore )
    {
      m_dataStore = in_dataStore;

      DateTime? dataStartTime = null;
      DateTime? dataEndTime = null;

      if( m_dataStore != null )
      {
        dataStartTime = m_dataStore.MessageStream.Metadata.StreamStartTimestampUTC;
        dataEndTime = m_dataStore.MessageStream.Metadata.StreamEndTimestampUTC;
      }

      if( dataStartTime.HasValue && dataEndTime.HasValue )
      {
        m_dataStartTime = dataStartTime.Value;
        // Rounds the end up to the next whole second so the last message's second is included:
        // 12:00:05.300 plus 700 ms gives 12:00:06.000, and an end already on a whole second still
        // moves one second forward.
        m_dataEndTime = dataEndTime.Value.AddMilliseconds( 1000 - (dataEndTime.Value).Millisecond );

        m_startPicker.Visible = true;
        m_endPicker.Visible = true;
        m_resetButton.Enabled = false;

        // DateTimePicker rejects a Value outside MinDate..MaxDate, so the limits are first widened
        // to the full range, letting the new values be assigned even if they fall outside the
        // limits left from a previous store.
        m_startPicker.MinDate = m_endPicker.MinDate = DateTimePicker.MinimumDateTime;
        m_startPicker.MaxDate = m_endPicker.MaxDate = DateTimePicker.MaximumDateTime;

        m_startPicker.Value = m_dataStartTime;
        m_endPicker.Value = m_dataEndTime;

        // Limits snap to whole days, from midnight of the first day to the last millisecond of the
        // end time's day.
        m_startPicker.MinDate = m_endPicker.MinDate = m_dataStartTime.Date;
        m_startPicker.MaxDate = m_endPicker.MaxDate = m_dataEndTime.Date.AddDays( 1 ).AddMilliseconds( -1 );
      }
      else
      {
        m_startPicker.Visible = false;
        m_endPicker.Visible = false;
        m_resetButton.Enabled = false;
      }
    }

    void StartPicker_Validating( object in_sender, CancelEventArgs in_args )
    {
      // Start is clamped into the data start..current end span; the end picker is never moved to
      // make room.
      if( m_startPicker.Value < m_dataStartTime )
      {
        m_startPicker.Value = m_dataStartTime;
      }
      else if( m_startPicker.Value > m_endPicker.Value )
      {
        m_startPicker.Value = m_endPicker.Value;
      }
    }

    void EndPicker_Validating( object in_sender, CancelEventArgs in_args )
    {
      // Mirror of the start check: end is clamped into the current start..data end span.
      if( m_endPicker.Value > m_dataEndTime )
      {
        m_endPicker.Value = m_dataEndTime;
      }
      else if( m_endPicker.Value < m_startPicker.Value )
      {
        m_endPicker.Value = m_startPicker.Value;
      }
    }

    void Picker_RangeChanged( object in_sender, EventArgs in_args )
    {
      m_dataStore.SetRangeFilter( m_startPicker.Value, m_endPicker.Value );

      // The reset button is enabled only while either picker differs from the full data bounds.
      m_resetButton.Enabled = ( m_startPicker.Value != m_dataStartTime || m_endPicker.Value != m_dataEndTime );
    }

    void ResetButton_Click( object in_sender, EventArgs in_args )
    {
      m_startPicker.Value = m_dataStartTime;
      m_endPicker.Value = m_dataEndTime;

      // Assigning Value in code does not raise Validated, so the filter and button state are
      // refreshed directly.
      Picker_RangeChanged( this, EventArgs.Empty );
    }
  }
}

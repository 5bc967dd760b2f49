/*
 * Orders DeviceListItem rows of a list view by one column and one direction. Compare dispatches on
 * the column: column 0 treats all rows as equal, column 1 compares IPv4 addresses numerically
 * through a zero-padded form, and every other column compares subitem text. Setting Column to the
 * column already in use cycles the direction. SortOrder.None returns the rows to the order of
 * their No values.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace ONVIFConfigurationTool
{
    public class DeviceListItemComparer : IComparer
    {
        /// <summary>
        /// Subitem index to compare; it also selects which helper Compare uses.
        /// </summary>
        private int _column;
        private SortOrder _order;

        public int Column
        {
            get { return _column; }
            // Assigning the same column again cycles the order Ascending, Descending, None, then
            // Ascending. Assigning a different column starts it Ascending.
            set
            {
                if (_column != value)
                {
                    _order = SortOrder.Ascending;
                }
                else
                {
                    if (_order == SortOrder.Ascending)
                    {
                        _order = SortOrder.Descending;
                    }
                    else if (_order == SortOrder.Descending)
                    {
                        _order = SortOrder.None;
                    }
                    else if (_order == SortOrder.None)
                    {
                        _order = SortOrder.Ascending;
                    }
                }

                _column = value;
            }
        }

        public SortOrder Order
        {
            get { return _order; }
            // Unlike Column, setting Order assigns the direction directly without cycling.
            set { _order = value; }
        }

        public DeviceListItemComparer(int col)
            : this(col, SortOrder.Ascending)
        {
        }

        public DeviceListItemComparer(int col, SortOrder order)
        {
            _column = col;
            _order = order;
        }

        public int Compare(object x, object y)
        {
            int ret = 0;

            DeviceListItem itemx = x as DeviceListItem;
            DeviceListItem itemy = y as DeviceListItem;
            // Objects of any other type, or null, compare as equal, leaving their relative place
            // to the sort.
            if ((itemx == null) || (itemy == null))
            {
                return 0;
            }

            switch (_column)
            {
                case 0:
                    ret = 0;
                    break;
                case 1: // IP Address
                    ret = Compare_IPAddress(itemx, itemy);
                    break;
                default:
                    ret = Compare_String(itemx, itemy);
                    break;
            }

            return ret;
        }

        private string GetCompIPv4Address(string ipAddressStr)
        {
            string ret = string.Empty;

            IPAddress hostip = null;
            try
            {
                hostip = IPAddress.Parse(ipAddressStr);
                if (hostip.AddressFamily == AddressFamily.InterNetwork)
                {
                    byte[] addralist = hostip.GetAddressBytes();
                    StringBuilder sb = new StringBuilder();
                    int cnt = 0;
                    foreach (byte ord in addralist)
                    {
                        if (cnt != 0)
                        {
                            sb.Append(".");
                        }
                        cnt++;
                        sb.Append(ord.ToString("000"));
                    }
                    ret = sb.ToString();
                }

            }
            catch (Exception)
            {
            }

            return ret;
        }

        private int Compare_IPAddress(DeviceListItem itemx, DeviceListItem itemy)
        {
            int ret = 0;

            // IP
            string ipstrx = GetCompIPv4Address(itemx.SubItems[_column].Text);
            string ipstry = GetCompIPv4Address(itemy.SubItems[_column].Text);

            // Rows without an IPv4 address are placed before addressed rows when descending and
            // after them when ascending; when both lack one, the column's text is compared
            // instead.
            if (_order == SortOrder.Descending)
            {
                if ((string.IsNullOrEmpty(ipstrx) == false) && (string.IsNullOrEmpty(ipstry) == false))
                {
                    ret = string.Compare(ipstry, ipstrx);
                }
                else
                if ((string.IsNullOrEmpty(ipstrx) == false) && (string.IsNullOrEmpty(ipstry) == true))
                {
                    ret = 1;    //  ちゃんと ipstry < ipstrx になること
                }
                else
                if ((string.IsNullOrEmpty(ipstrx) == true) && (string.IsNullOrEmpty(ipstry) == false))
                {
                    ret = -1;
                }
                else
                {
                    ret = Compare_String(itemx, itemy);
                }
            }
            else
            if (_order == SortOrder.None)
            {
                // No 
                int intnox = 0;
                // None restores the original order by No. When both values parse as integers the
                // difference is used, so "2" comes before "10" (2 - 10 = -8); otherwise the No
                // strings are compared as text.
                int intnoy = 0;
                if (int.TryParse(itemx.No, out intnox) && int.TryParse(itemy.No, out intnoy))
                {
                    ret = intnox - intnoy;
                }
                else
                {
                    ret = string.Compare(itemx.No, itemy.No);
                }
            }
            else
            {
                if ((string.IsNullOrEmpty(ipstrx) == false) && (string.IsNullOrEmpty(ipstry) == false))
                {
                    ret = string.Compare(ipstrx, ipstry);
                }
                else
                    if ((string.IsNullOrEmpty(ipstrx) == false) && (string.IsNullOrEmpty(ipstry) == true))
                {
                    ret = -1;
                }
                else
                    if ((string.IsNullOrEmpty(ipstrx) == true) && (string.IsNullOrEmpty(ipstry) == false))
                {
                    ret = 1;
                }
                else
                {
                    ret = Compare_String(itemx, itemy);
                }
            }

            return ret;
        }

        /// <summary>
        /// Compares the chosen subitem as text; swapping the arguments gives the descending order,
        /// and None falls back to No just as Compare_IPAddress does.
        /// </summary>
        private int Compare_String(DeviceListItem itemx, DeviceListItem itemy)
        {
            int ret = 0;

            if (_order == SortOrder.Descending)
            {
                ret = string.Compare(itemy.SubItems[_column].Text, itemx.SubItems[_column].Text);
            }
            else if (_order == SortOrder.None)
            {
                // No 
                int intnox = 0;
                int intnoy = 0;
                if (int.TryParse(itemx.No, out intnox) && int.TryParse(itemy.No, out intnoy))
                {
                    ret = intnox - intnoy;
                }
                else
                {
                    ret = string.Compare(itemx.No, itemy.No);
                }
            }
            else
            {
                ret = string.Compare(itemx.SubItems[_column].Text, itemy.SubItems[_column].Text);
            }

            return ret;
        }
    }
}

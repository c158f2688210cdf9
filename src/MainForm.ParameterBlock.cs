/*
 * Converts between a drive parameter object and a flat byte block, taking each field's Index,
 * ByteCounts and Ratio from its DataDifinitionAttribute through reflection. Both methods pick the
 * parameter type from AppSettings.CurrentSelectedDriveModelInfo using the same tests in the same
 * order. A block written for one model is decoded with the same layout only while the selected
 * model stays the same. SetParameters divides each value by Ratio, writes it big-endian into a
 * 168-byte area and appends a two-byte sum. GetParameters multiplies the stored bytes by Ratio and
 * sets them on a fresh object. Properties without exactly one attribute, or with ByteCounts zero,
 * take no part in either direction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using ELLATRO.Utility;
using ELLATRO.WinControlForMServo;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Model;
using System.Reflection;
using ELLATRO.Communication;
using ELLATRO.FirmwareDownloader;
using log4net;
using System.Text;
using ELLATRO.ControlHelper;

using Label = System.Windows.Forms.Label;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using Button = System.Windows.Forms.Button;
using RadioButton = System.Windows.Forms.RadioButton;
using TextBox = System.Windows.Forms.TextBox;
using PictureBox = System.Windows.Forms.PictureBox;
using ComboBox = System.Windows.Forms.ComboBox;
using ProgressChangedEventArgs = System.ComponentModel.ProgressChangedEventArgs;
using RunWorkerCompletedEventArgs = System.ComponentModel.RunWorkerCompletedEventArgs;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using ProgressBarStyle = System.Windows.Forms.ProgressBarStyle;
using ELLATRO.CRC;



#pragma warning disable CA1416

namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm : Form
    {
		/// <summary>
		/// Builds the outgoing block for the selected drive model from param's attributed
		/// properties: 168 field bytes followed by two checksum bytes, 170 entries in all. It
		/// returns null as soon as an attributed property with a nonzero ByteCounts holds null, so
		/// callers must handle a null result.
		/// </summary>
		private List<Byte> SetParameters(object param)
        {
            // Starts as 168 zero bytes, so any offset not covered by an attribute stays 0x00 and
            // still counts in the checksum. Bytes are set through the indexer, not appended, so a
            // write at Index+ByteCounts beyond 168 throws ArgumentOutOfRangeException.
            List<byte> byteFFFFs = new List<byte>(new byte[168]);
            System.Reflection.PropertyInfo[] propertys = null;
            // The type chosen here must match param's runtime type, because each branch's cast
            // throws InvalidCastException otherwise. Integrated_YN is tested before the "AC5" part
            // number, and the part number before the Q/Si/CANopen flags, so a model that matches
            // several tests takes the first matching branch.
            if (AppSettings.CurrentSelectedDriveModelInfo.Integrated_YN)
            {
                if (AppSettings.CurrentSelectedDriveModelInfo.IsFlexIO_YN)
                {
                    propertys = typeof(STMFlexIODataInfo).GetProperties();
                    STMFlexIODataInfo motorParams = (STMFlexIODataInfo)param;
                }
                else
                {
                    propertys = typeof(STMDataInfo).GetProperties();
                    STMDataInfo motorParams = (STMDataInfo)param;
                }
            }
            else if (AppSettings.CurrentSelectedDriveModelInfo.FullPartNumber_TX.Contains("AC5"))
            {
                propertys = typeof(STAC5DataInfo).GetProperties();
                STAC5DataInfo motorParams = (STAC5DataInfo)param;
            }
            else if (AppSettings.CurrentSelectedDriveModelInfo.IsQDrive_YN || AppSettings.CurrentSelectedDriveModelInfo.IsSiDrive_YN || AppSettings.CurrentSelectedDriveModelInfo.IsCANopen_YN)
            {
                propertys = typeof(STDataInfo).GetProperties();
                STDataInfo motorParams = (STDataInfo)param;
            }
            else
            {
                propertys = typeof(STSDataInfo).GetProperties();
                STSDataInfo motorParams = (STSDataInfo)param;
            }

            foreach (var propertyInfo in propertys)
            {
                // Only properties that carry exactly one DataDifinitionAttribute become fields.
                // Any other property is skipped silently.
                DataDifinitionAttribute[] dataDifinitionAttribute = (DataDifinitionAttribute[])propertyInfo.GetCustomAttributes(typeof(DataDifinitionAttribute), false);
                if (dataDifinitionAttribute.Length == 1)
                {
                    var value = propertyInfo.GetValue(param, null);
                    int idx = dataDifinitionAttribute[0].Index;

                    // A property whose ByteCounts is zero takes no space in the block, so a null
                    // value there does not abort the build.
                    if (dataDifinitionAttribute[0].ByteCounts != 0)
                    {
                        if (value == null)
                        {
                            // A single null field abandons the whole block rather than leaving
                            // that field's bytes at zero.
                            return null;
                        }
                        else if (propertyInfo.PropertyType.Equals(typeof(string)))
                        {
                            // Each char is cast to byte, which keeps only its low 8 bits. For
                            // example, "AB" in a 13-byte field is written as 0x41 0x42 followed by
                            // eleven 0x20 bytes.
                            string str = value.ToString();
                            if (str.Length > 13)//字符串长度不能超出13位
                            {
                                str = str.Substring(0, 13);
                            }
                            for (int i = 0; i < str.Length; i++)
                            {
                                byteFFFFs[idx + i] = (byte)str[i];
                            }
                            for (int i = str.Length; i < dataDifinitionAttribute[0].ByteCounts; i++)//剩余位置填充0x20
                            {
                                byteFFFFs[idx + i] = 0x20;
                            }
                        }
                        else
                        {
                            // The stored number is the property value divided by Ratio, which is
                            // the inverse of the multiplication in GetParameters. For example, 2.5
                            // with a Ratio of 0.1 gives about 25, and the Convert call below
                            // rounds it to the integer 25.
                            double val = Convert.ToDouble(value) / dataDifinitionAttribute[0].Ratio;
                            if (propertyInfo.PropertyType.Equals(typeof(byte)))
                            {
                                // Convert.ToByte rounds to the nearest integer, with ties to even,
                                // and throws OverflowException outside 0..255. In wider fields the
                                // byte goes into the field's last position after leading zeros.
                                byte result = Convert.ToByte(val);
                                if (dataDifinitionAttribute[0].ByteCounts == 1)
                                {
                                    byteFFFFs[idx] = result;
                                }
                                else if (dataDifinitionAttribute[0].ByteCounts == 2)
                                {
                                    byteFFFFs[idx] = 0x00;
                                    byteFFFFs[idx + 1] = result;
                                }
                                else if (dataDifinitionAttribute[0].ByteCounts == 4)
                                {
                                    byteFFFFs[idx] = 0x00;
                                    byteFFFFs[idx + 1] = 0x00;
                                    byteFFFFs[idx + 2] = 0x00;
                                    byteFFFFs[idx + 3] = result;
                                }
                            }
                            else if (propertyInfo.PropertyType.Equals(typeof(int)))
                            {
                                // A 1-byte field keeps the value modulo 256, so 300 is stored as
                                // 44. A negative result gives a negative remainder, and
                                // Convert.ToByte then throws.
                                int result = Convert.ToInt32(val);
                                if (dataDifinitionAttribute[0].ByteCounts == 1)
                                {
                                    byteFFFFs[idx] = Convert.ToByte(result % 256);
                                }
                                else if (dataDifinitionAttribute[0].ByteCounts == 2)
                                {
                                    if (result < 0)  //负数
                                    {
                                        result += 65536;
                                    }
                                    // The high byte comes first, so 300 becomes 0x01, 0x2C. After
                                    // the adjustment above, -2 becomes 65534, which is stored as
                                    // 0xFF, 0xFE.
                                    byteFFFFs[idx] = (byte)(result / 256);
                                    byteFFFFs[idx + 1] = (byte)(result % 256);
                                }
                                else if (dataDifinitionAttribute[0].ByteCounts == 4)
                                {
                                    // The first two bytes of a 4-byte int field are always zero.
                                    // For non-negative values only the low 16 bits are carried,
                                    // because each (byte) cast keeps the low 8 bits of its
                                    // quotient. For example, 70000 is stored as 0x00 0x00 0x11
                                    // 0x70.
                                    byteFFFFs[idx] = 0x00;
                                    byteFFFFs[idx + 1] = 0x00;
                                    byteFFFFs[idx + 2] = (byte)(result / 256);
                                    byteFFFFs[idx + 3] = (byte)(result % 256);
                                }
                            }
                            else if (propertyInfo.PropertyType.Equals(typeof(uint)))
                            {
                                // Convert.ToUInt32 throws OverflowException when the scaled value
                                // rounds below zero, so unsigned fields accept only non-negative
                                // input. The byte layout is the same as in the int branch, but
                                // with no sign adjustment.
                                uint result = Convert.ToUInt32(val);

                                if (dataDifinitionAttribute[0].ByteCounts == 1)
                                {
                                    byteFFFFs[idx] = Convert.ToByte(result % 256);
                                }
                                else if (dataDifinitionAttribute[0].ByteCounts == 2)
                                {
                                    byteFFFFs[idx] = (byte)(result / 256);
                                    byteFFFFs[idx + 1] = (byte)(result % 256);
                                }
                                else if (dataDifinitionAttribute[0].ByteCounts == 4)
                                {
                                    byteFFFFs[idx] = 0x00;
                                    byteFFFFs[idx + 1] = 0x00;
                                    byteFFFFs[idx + 2] = (byte)(result / 256);
                                    byteFFFFs[idx + 3] = (byte)(result % 256);
                                }
                            }
                            else if (propertyInfo.PropertyType.Equals(typeof(double)) || propertyInfo.PropertyType.Equals(typeof(decimal)))
                            {
                                // These branches use the already scaled double. The 1-byte and
                                // 2-byte forms round it to an integer, so any fraction finer than
                                // one Ratio step is not kept.
                                if (dataDifinitionAttribute[0].ByteCounts == 1)
                                {
                                    byteFFFFs[idx] = Convert.ToByte(val);
                                }
                                else if (dataDifinitionAttribute[0].ByteCounts == 2)
                                {
                                    byteFFFFs[idx] = (byte)(Convert.ToInt32(val) / 256);
                                    byteFFFFs[idx + 1] = (byte)(Convert.ToInt32(val) % 256);
                                }
                                else if (dataDifinitionAttribute[0].ByteCounts == 4)
                                {
                                    // The 4-byte layout is left to ByteHelper.DoubleToFourBytes,
                                    // and its four bytes are copied in list order. GetParameters
                                    // reads them back with ByteHelper.GetFloatData at the same
                                    // Index.
                                    List<byte> list = ByteHelper.DoubleToFourBytes(val);
                                    byteFFFFs[idx] = list[0];
                                    byteFFFFs[idx + 1] = list[1];
                                    byteFFFFs[idx + 2] = list[2];
                                    byteFFFFs[idx + 3] = list[3];
                                }
                            }
                        }
                    }
                }
            }
            // This is the plain sum of all 168 field bytes. Its maximum is 168 × 255 = 42840,
            // which fits in 16 bits, so the two appended bytes (high byte, then low byte) hold it
            // exactly.
            int checksum = 0;
            //新设置一体机参数保存校验
            for (int i = 0; i < byteFFFFs.Count; i++)
            {
                checksum += byteFFFFs[i];
            }
            byteFFFFs.Add((byte)(checksum / 256));
            byteFFFFs.Add((byte)(checksum % 256));
            // The list now holds 170 entries: the 168 field bytes followed by the checksum.
            return byteFFFFs;
        }

        /// <summary>
        /// Builds a fresh object of the type chosen by the same model tests and fills each
        /// attributed property from buf. buf must reach every offset read, up to Index+ByteCounts;
        /// otherwise the List indexer throws ArgumentOutOfRangeException. The two trailing checksum
        /// bytes are not read here.
        /// </summary>
        private object GetParameters(List<byte> buf)
        {
            object param = null;
            System.Reflection.PropertyInfo[] propertys = null;
            // These tests must stay in step with SetParameters so that a block is decoded with the
            // layout it was written with.
            if (AppSettings.CurrentSelectedDriveModelInfo.Integrated_YN)
            {
                if (AppSettings.CurrentSelectedDriveModelInfo.IsFlexIO_YN)
                {
                    param = new STMFlexIODataInfo();
                    propertys = typeof(STMFlexIODataInfo).GetProperties();
                }
                else
                {
                    param = new STMDataInfo();
                    propertys = typeof(STMDataInfo).GetProperties();
                }
            }
            else if (AppSettings.CurrentSelectedDriveModelInfo.FullPartNumber_TX.Contains("AC5"))
            {
                param = new STAC5DataInfo();
                propertys = typeof(STAC5DataInfo).GetProperties();
            }
            else if(AppSettings.CurrentSelectedDriveModelInfo.IsQDrive_YN || AppSettings.CurrentSelectedDriveModelInfo.IsSiDrive_YN || AppSettings.CurrentSelectedDriveModelInfo.IsCANopen_YN)
            {
                param = new STDataInfo();
                propertys = typeof(STDataInfo).GetProperties();
            }
            else
            {
                param = new STSDataInfo();
                propertys = typeof(STSDataInfo).GetProperties();
            }

            foreach (var propertyInfo in propertys)
            {
                DataDifinitionAttribute[] dataDifinitionAttribute = (DataDifinitionAttribute[])propertyInfo.GetCustomAttributes(typeof(DataDifinitionAttribute), false);
                // The length is checked first, so a property with no DataDifinitionAttribute is
                // skipped before the array is indexed.
                if (dataDifinitionAttribute.Length != 1 || dataDifinitionAttribute[0].ByteCounts == 0)
                {
                    continue;
                }
                else
                {
                    // Every stored value is multiplied by Ratio, which undoes the division in
                    // SetParameters. A type and width pair with no branch below, such as a 4-byte
                    // int or uint, leaves the property at its default value.
                    if (propertyInfo.PropertyType.Equals(typeof(byte)))
                    {
                        if (dataDifinitionAttribute[0].ByteCounts == 1)
                        {
                            propertyInfo.SetValue(param, Convert.ToByte(dataDifinitionAttribute[0].Ratio * buf[dataDifinitionAttribute[0].Index]), null);
                        }
                        else if (dataDifinitionAttribute[0].ByteCounts == 2)
                        {
                            // For a 2-byte byte field only the value at Index+1 is read. This
                            // matches SetParameters, which writes 0x00 and then the value.
                            propertyInfo.SetValue(param, Convert.ToByte(dataDifinitionAttribute[0].Ratio * buf[dataDifinitionAttribute[0].Index + 1]), null);
                        }
                    }
                    else if (propertyInfo.PropertyType.Equals(typeof(int)))
                    {
                        if (dataDifinitionAttribute[0].ByteCounts == 1)
                        {
                            propertyInfo.SetValue(param, Convert.ToInt32(dataDifinitionAttribute[0].Ratio * buf[dataDifinitionAttribute[0].Index]), null);
                        }
                        else if (dataDifinitionAttribute[0].ByteCounts == 2)
                        {
                            // This decodes a signed big-endian 16-bit value: 32768 and above are
                            // negative. For example, 0xFF 0xFE gives 65534, which becomes -2 and
                            // is then scaled by Ratio.
                            if (buf[dataDifinitionAttribute[0].Index] * 256 + buf[dataDifinitionAttribute[0].Index + 1] >= 32768)
                            {
                                propertyInfo.SetValue(param, Convert.ToInt32(dataDifinitionAttribute[0].Ratio * (buf[dataDifinitionAttribute[0].Index] * 256 + buf[dataDifinitionAttribute[0].Index + 1] - 65536)), null);
                            }
                            else
                            {
                                propertyInfo.SetValue(param, Convert.ToInt32(dataDifinitionAttribute[0].Ratio * (buf[dataDifinitionAttribute[0].Index] * 256 + buf[dataDifinitionAttribute[0].Index + 1])), null);
                            }
                        }
                    }
                    else if (propertyInfo.PropertyType.Equals(typeof(uint)))
                    {
                        if (dataDifinitionAttribute[0].ByteCounts == 1)
                        {
                            propertyInfo.SetValue(param, Convert.ToUInt32(dataDifinitionAttribute[0].Ratio * buf[dataDifinitionAttribute[0].Index]), null);
                        }
                        else if (dataDifinitionAttribute[0].ByteCounts == 2)
                        {
                            // The unsigned decode has no sign step, so 0xFF 0xFE stays 65534
                            // before scaling.
                            propertyInfo.SetValue(param, Convert.ToUInt32(dataDifinitionAttribute[0].Ratio * (buf[dataDifinitionAttribute[0].Index] * 256 + buf[dataDifinitionAttribute[0].Index + 1])), null);
                        }
                    }
                    else if (propertyInfo.PropertyType.Equals(typeof(double)) || propertyInfo.PropertyType.Equals(typeof(decimal)))
                    {
                        if (dataDifinitionAttribute[0].ByteCounts == 1)
                        {
                            propertyInfo.SetValue(param, Convert.ToDouble(dataDifinitionAttribute[0].Ratio * buf[dataDifinitionAttribute[0].Index]), null);
                        }
                        else if (dataDifinitionAttribute[0].ByteCounts == 2)
                        {
                            propertyInfo.SetValue(param, Convert.ToDouble(dataDifinitionAttribute[0].Ratio * (buf[dataDifinitionAttribute[0].Index] * 256 + buf[dataDifinitionAttribute[0].Index + 1])), null);
                        }
                        else if (dataDifinitionAttribute[0].ByteCounts == 4)
                        {
                            // The 4-byte value starting at Index is decoded by
                            // ByteHelper.GetFloatData, the counterpart of DoubleToFourBytes in
                            // SetParameters.
                            double data = ByteHelper.GetFloatData(buf, dataDifinitionAttribute[0].Index);
                            propertyInfo.SetValue(param, Convert.ToDouble(dataDifinitionAttribute[0].Ratio * data), null);
                        }
                    }
                    else if (propertyInfo.PropertyType.Equals(typeof(string)))
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        // Reads exactly ByteCounts bytes. Characters with codes 0 to 13, including
                        // NUL and CR, are dropped, and Trim then removes the 0x20 padding that
                        // SetParameters adds, so a padded "AB" reads back as "AB".
                        for (int idx = 0; idx < dataDifinitionAttribute[0].ByteCounts; idx++)
                        {
                            char chr = (char)buf[dataDifinitionAttribute[0].Index + idx];
                            if (chr > 13)
                            {
                                stringBuilder.Append(chr);
                            }
                        }
                        propertyInfo.SetValue(param, stringBuilder.ToString().Trim(), null);
                    }
                    dataDifinitionAttribute[0].Index += dataDifinitionAttribute[0].ByteCounts;
                }
            }
            // The result is returned as object, so callers cast it to the type that matches the
            // selected model.
            return param;
        }
    }
}

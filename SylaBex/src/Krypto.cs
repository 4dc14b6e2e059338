/*
 * Encrypts and decrypts strings, files and streams with DES, TripleDES, RC2 or Rijndael, with an
 * optional Base64 stage and an optional round-trip check. Each public overload copies its
 * arguments into instance fields and then calls the parameterless method of the same name, which
 * reads only those fields; the parameterless methods can also be driven by setting the properties
 * first. Every operation derives key and IV from the Key text in CreateKeyAndIV, builds a
 * read-mode CryptoStream chain in Encrypting or Decrypting, and pulls the result through a
 * StreamReader or WriteToStream. Failures are caught and their message kept in ErrorMsg rather
 * than thrown, and the operations set Success to true only after a verify pass matches.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace SylaBex
{
    public class Krypto
    {
        /// <summary>
        /// SelectedProvider maps each value to a new algorithm object, and CreateKeyAndIV treats
        /// Rijndael apart from the three ciphers with 8-byte IVs.
        /// </summary>
        public enum KryptoSymmetricProviderEnum
        {
            DES,
            TripleDES,
            RC2,
            Rijndael
        }

        //使用AES加密
        KryptoSymmetricProviderEnum selectedprovider = KryptoSymmetricProviderEnum.Rijndael;

        //公开属性
        //返回加密方法
        SymmetricAlgorithm cryptoservice = new RijndaelManaged();

        //对字符串加密转成base64格式，可用于xml中配置文件中加密
        bool base64 = false;

        //加密后是否校验
        bool verify = false;

        //是否验证成功
        bool success = false;

        //返回错误信息
        string errormsg;

        //接收数据流
        Stream streamin = null;

        //加密文件名
        string filenamein;

        //加密后的文件名
        string filenameout;

        //输出数据流
        Stream streamout = null;

        //返回加密方案名字
        string kryptoserviceprovider = "Rijndael";

        /// <summary>
        /// Raw key text; CreateKeyAndIV pads or cuts a copy of it to a legal length and also takes
        /// the IV from it, so the same text and provider always yield the same key and IV.
        /// </summary>
        string key;

        /// <summary>
        /// Input of the string operations: plaintext when encrypting, ciphertext text when
        /// decrypting; DecryptFileToString also fills it from the file.
        /// </summary>
        string source;

        //加密后的字符串
        string encryptedstring;

        /// <summary>
        /// Reset to null at the start of DecryptStringToString, so it stays null when that
        /// decryption fails.
        /// </summary>
        string decryptedstring;

        //返回加密方案的名字
        public string KryptoServiceProvider
        {
            // The name is rebuilt from selectedprovider on every read, so after an unknown name
            // such as "AES" was set while Rijndael is active, this still returns "Rijndael".
            get
            {
                switch (selectedprovider)
                {
                    case KryptoSymmetricProviderEnum.Rijndael:
                        kryptoserviceprovider = "Rijndael";
                        break;
                    case KryptoSymmetricProviderEnum.DES:
                        kryptoserviceprovider = "DES";
                        break;
                    case KryptoSymmetricProviderEnum.RC2:
                        kryptoserviceprovider = "RC2";
                        break;
                    case KryptoSymmetricProviderEnum.TripleDES:
                        kryptoserviceprovider = "TripleDES";
                        break;
                }
                return kryptoserviceprovider;
            }

            set
            {
                kryptoserviceprovider = value;
                // Matching is exact and case-sensitive; a name outside these four leaves the
                // algorithm unchanged.
                switch (kryptoserviceprovider)
                {
                    case "Rijndael":
                        // Assigning through SelectedProvider rather than the field also replaces
                        // the algorithm object.
                        SelectedProvider = KryptoSymmetricProviderEnum.Rijndael;
                        break;
                    case "TripleDES":
                        SelectedProvider = KryptoSymmetricProviderEnum.TripleDES;
                        break;
                    case "DES":
                        SelectedProvider = KryptoSymmetricProviderEnum.DES;
                        break;
                    case "RC2":
                        SelectedProvider = KryptoSymmetricProviderEnum.RC2;
                        break;
                }
            }
        }

        //接收数据流
        public Stream StreamIn
        {
            // Input of EncryptStreamToFile; the file-reading methods overwrite it with their own
            // FileStream.
            set
            {
                streamin = value;
            }
        }

        //返回数据流
        public Stream StreamOut
        {
            // After the file methods this is a closed FileStream; after DecryptFileToStream it is
            // an open MemoryStream normally positioned at its end, so callers seek before reading.
            get
            {
                return streamout;
            }
        }

        /// <summary>
        /// Base64 text when Base64 is on, otherwise one ISO-8859-1 character per cipher byte.
        /// </summary>
        public string EncryptedString
        {
            get
            {
                return encryptedstring;
            }
        }

        public string DecryptedString
        {
            get
            {
                return decryptedstring;
            }
        }


        //传入要加密的源数据流
        public string Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
            }
        }


        //传入要加密的文件名
        public string FilenameIn
        {
            get
            {
                return filenamein;
            }
            set
            {
                filenamein = value;
            }
        }


        //传入加密后的文件名
        public string FilenameOut
        {
            get
            {
                return filenameout;
            }
            set
            {
                filenameout = value;
            }
        }


        //传入键值
        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }


        /// <summary>
        /// Encryption and decryption must use the same setting, because it decides both the Base64
        /// stage in the CryptoStream chain and the text encoding of the ciphertext.
        /// </summary>
        public bool Base64
        {
            get
            {
                return base64;
            }
            set
            {
                base64 = value;
            }
        }


        /// <summary>
        /// When true, an operation runs the reverse operation on a new Krypto with verify off and
        /// sets Success from the comparison.
        /// </summary>
        public bool Verify
        {
            get
            {
                return verify;
            }
            set
            {
                verify = value;
            }
        }


        /// <summary>
        /// Every operation resets this to false at its start, and it stays false after any run
        /// without Verify, even a successful one.
        /// </summary>
        public bool Success
        {
            get
            {
                return success;
            }
            set
            {
                success = value;
            }
        }

        private KryptoSymmetricProviderEnum SelectedProvider
        {
            get
            {
                return selectedprovider;
            }
            // Setting it discards the previous algorithm object and its key and IV, so
            // CreateKeyAndIV must run afterwards, as Encrypting and Decrypting do.
            set
            {
                //接收使用什么算法
                selectedprovider = value;
                switch (selectedprovider)
                {
                    case KryptoSymmetricProviderEnum.TripleDES:
                        cryptoservice = new TripleDESCryptoServiceProvider();
                        break;
                    case KryptoSymmetricProviderEnum.RC2:
                        cryptoservice = new RC2CryptoServiceProvider();
                        break;
                    case KryptoSymmetricProviderEnum.Rijndael:
                        cryptoservice = new RijndaelManaged();
                        break;
                    case KryptoSymmetricProviderEnum.DES:
                        cryptoservice = new DESCryptoServiceProvider();
                        break;
                }

            }
        }

        public string ErrorMsg
        {
            get
            {
                return errormsg;
            }
        }

        //密文与字符串互转的编码：base64为纯ASCII，否则一个字节对应一个字符，不丢数据
        private Encoding CipherEncoding
        {
            // DecryptFileToString reads files with this same encoding, so raw cipher bytes written
            // with Base64 off come back as text that converts to identical bytes.
            get
            {
                return base64 ? Encoding.Default : Encoding.GetEncoding("iso-8859-1");
            }
        }


        //创建一个共享密钥的密钥和VI
        private void CreateKeyAndIV()
        {
            // Works on a copy so the key field keeps the caller's text.
            string tmpkey = key;

            int minkeylen;
            int maxkeylen;
            int deltakeylen;

            byte[] tmpkeyvalue = null;
            byte[] tmpiv = null;

            try
            {
                //selectdprovider一个合法的密钥长度，用于检查用户输入的key
                minkeylen = cryptoservice.LegalKeySizes[0].MinSize / 8;
                // Only the first LegalKeySizes entry is used; for RijndaelManaged that means 16 to
                // 32 bytes in steps of 8.
                maxkeylen = cryptoservice.LegalKeySizes[0].MaxSize / 8;
                deltakeylen = cryptoservice.LegalKeySizes[0].SkipSize / 8;

                //重置当前加密系统的key值
                //若小于规定的最小长度，则加长补全
                if (tmpkey.Length < minkeylen)
                {
                    // Short keys are padded with spaces: a 5-character key under Rijndael becomes
                    // 16 characters and a 128-bit key.
                    tmpkey = tmpkey.PadRight(minkeylen);
                    cryptoservice.KeySize = minkeylen * 8;
                }
                //若超过最大长度则截断
                else if (tmpkey.Length > maxkeylen)
                {
                    // Keeps the first maxkeylen - 1 characters and pads back to maxkeylen with one
                    // space; a 40-character Rijndael key becomes its first 31 characters plus a
                    // space.
                    tmpkey = tmpkey.Substring(0, maxkeylen - 1).PadRight(maxkeylen);
                    cryptoservice.KeySize = maxkeylen * 8;
                }
                //若在合法长度内，则看是否能被允许的长度间隔除尽
                else
                {
                    while (tmpkey.Length > minkeylen) minkeylen += deltakeylen;
                    // The loop has raised minkeylen to the next legal step: 20 characters under
                    // Rijndael walk from 16 to 24, giving a 24-character, 192-bit key.
                    tmpkey = tmpkey.PadRight(minkeylen);
                    cryptoservice.KeySize = minkeylen * 8;
                }

                // Key and IV both come from these text bytes, so decryption reproduces them only
                // with the same Key text and provider.
                tmpkeyvalue = System.Text.Encoding.Default.GetBytes(tmpkey);

                int ivlen = 8;
                byte[] tmpkeyvalue2 = null;
                switch (selectedprovider)
                {
                    case KryptoSymmetricProviderEnum.Rijndael:
                        // The IV length equals the block size: 16 bytes for Rijndael's default
                        // 128-bit block, 8 for DES, TripleDES and RC2.
                        ivlen = 16;
                        tmpkeyvalue2 = tmpkeyvalue;
                        break;
                    default:
                        // RC2 allows keys under 8 bytes, so the IV then comes from the key text
                        // padded to 8; a 5-character RC2 key gives an IV of those 5 bytes plus 3
                        // spaces.
                        ivlen = 8;
                        //只有三种选择考虑到长度后，可以修改加密方法
                        if (cryptoservice.KeySize / 8 < ivlen)
                            tmpkeyvalue2 = System.Text.Encoding.Default.GetBytes(tmpkey.PadRight(ivlen));
                        else
                            tmpkeyvalue2 = tmpkeyvalue;
                        break;
                }
                // The IV is the first ivlen key bytes, so it is fixed for a given key and the same
                // plaintext always encrypts to the same ciphertext, which the verify passes that
                // re-encrypt and compare rely on.
                tmpiv = new byte[ivlen];
                for (int i = 0; i < ivlen; i++)
                {
                    //设定向量
                    tmpiv[i] = tmpkeyvalue2[i];
                }

                // 设定私钥
                cryptoservice.Key = tmpkeyvalue;
                //设定其实向量
                cryptoservice.IV = tmpiv;


            }
            catch (Exception e)
            {
                // Unlike the other methods this one rethrows after recording the message;
                // Encrypting and Decrypting catch it and return null.
                errormsg = e.Message;
                throw;
            }
        }

        //把byte数据流写入流中

        private void WriteToStream(ref CryptoStream cs, ref Stream streamout, decimal totlen)
        {
            try
            {
                // Copies in 1024-byte chunks until a read returns 0; reading drives the
                // CryptoStream chain, so the actual encryption or decryption happens here, and
                // totlen feeds only the percent figure.
                short percent = 0;
                byte[] writeData = new byte[1024];
                int sizeread;
                decimal sizecount = 0;

                do
                {
                    sizeread = cs.Read(writeData, 0, 1024);
                    sizecount += sizeread;
                    streamout.Write(writeData, 0, sizeread);

                    //进度条显示
                    percent = Convert.ToInt16(100 / totlen * sizecount);
                    // Output can be longer than the input length passed as totlen, due to padding
                    // or Base64, so the figure is capped: totlen 1000 and 1024 bytes read give
                    // 102, stored as 100.
                    percent = percent > 100 ? (short)100 : percent;

                } while (sizeread > 0);
            }
            catch (Exception e)
            {
                // An error ends the copy without rethrowing; callers still flush and close,
                // keeping whatever was written so far.
                errormsg = e.Message;
            }
        }

        //加密流数据

        private CryptoStream Encrypting(Stream StreamIn)
        {
            CryptoStream cryptostream1 = null;

            try
            {
                // Key and IV are rebuilt from the key field on every call, after any provider
                // change.
                CreateKeyAndIV();
                ICryptoTransform transform1 = cryptoservice.CreateEncryptor();

                // With Base64 the chain is plaintext, then cipher, then ToBase64Transform, so the
                // bytes read out are Base64 text; Decrypting builds the exact reverse.
                if (base64)
                {
                    //在加密系统和流之间建立链接
                    CryptoStream tmpcryptostream = new CryptoStream(StreamIn, transform1, CryptoStreamMode.Read);
                    //把加密系统转换为base64格式
                    cryptostream1 = new CryptoStream(tmpcryptostream, new ToBase64Transform(), CryptoStreamMode.Read);
                }
                else
                    cryptostream1 = new CryptoStream(StreamIn, transform1, CryptoStreamMode.Read);
                return cryptostream1;
            }
            catch (Exception e)
            {
                errormsg = e.Message;
                // A null return makes the caller's next step fail, and that failure is caught and
                // recorded like any other.
                return null;
            }
        }

        //解密流数据

        private CryptoStream Decrypting(Stream StreamIn)
        {
            CryptoStream cryptostream1 = null;
            try
            {
                CreateKeyAndIV();
                ICryptoTransform transform1 = cryptoservice.CreateDecryptor();
                if (base64)
                {
                    // Base64 is decoded before the cipher runs, mirroring the order used for
                    // encryption.
                    CryptoStream tmpcryptostream = new CryptoStream(StreamIn, new FromBase64Transform(), CryptoStreamMode.Read);
                    cryptostream1 = new CryptoStream(tmpcryptostream, transform1, CryptoStreamMode.Read);
                }
                else
                    cryptostream1 = new CryptoStream(StreamIn, transform1, CryptoStreamMode.Read);
                return cryptostream1;
            }
            catch (Exception e)
            {
                errormsg = e.Message;
                return null;
            }
        }

        //比较流是否相同

        private bool CompareStreams(Stream streamold, Stream streamnew)
        {
            try
            {

                int oldsize;
                int newsize;
                int buffsize = 1024;
                int i;
                byte[] oldbuff = new byte[buffsize];
                byte[] newbuff = new byte[buffsize];
                BinaryReader readerold = new BinaryReader(streamold);
                BinaryReader readernew = new BinaryReader(streamnew);


                // Both streams are rewound, so both must be seekable; the readers are not closed,
                // which leaves the streams open for the caller.
                readerold.BaseStream.Seek(0, SeekOrigin.Begin);
                readernew.BaseStream.Seek(0, SeekOrigin.Begin);

                do
                { //读相应长度的字节，并写入同样长度的数组中，返回读到的长度

                    oldsize = readerold.Read(oldbuff, 0, buffsize);
                    newsize = readernew.Read(newbuff, 0, buffsize);

                    // The streams are read in lockstep, a different chunk length ends the
                    // comparison as unequal, and the loop stops after both reads return 0.
                    if (oldsize != newsize)
                    {
                        return false;
                    }

                    for (i = 0; i < buffsize; i++)
                    {
                        if (oldbuff[i] != newbuff[i])
                        {
                            return false;
                        }
                    }

                } while (oldsize > 0);

            }
            catch (Exception e)
            {
                errormsg = e.Message;
                // Any read error counts as a mismatch.
                return false;
            }
            return true;
        }
        //比较两个文件是否相同
        private bool CompareFiles(string FilenameOld, string FilenameNew)
        {
            FileStream streamold = null;
            FileStream streamnew = null;
            try
            {
                streamold = new FileStream(FilenameOld, FileMode.Open, FileAccess.Read);
                streamnew = new FileStream(FilenameNew, FileMode.Open, FileAccess.Read);
                return CompareStreams(streamold, streamnew);
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
            finally
            {
                // If an open failed, a stream variable is still null here and the empty catch
                // absorbs the resulting exception.
                try
                {
                    streamold.Close();
                    streamnew.Close();
                }
                catch
                { }
            }
            // Reached only when opening a file failed; the message is in errormsg.
            return false;
        }
        //对字符串进行加密
        public string EncryptStringToString(string StringIn, string Key, bool Base64, bool Verify, KryptoSymmetricProviderEnum SelectedProvider)
        {
            try
            {
                //接收属性
                source = StringIn;
                // The arguments overwrite the instance fields, so later parameterless calls and
                // property reads see them too.
                key = Key;
                base64 = Base64;
                verify = Verify;
                this.SelectedProvider = SelectedProvider;

                //对字符串加密
                EncryptStringToString();
                return encryptedstring;

            }
            catch (Exception e)
            {
                errormsg = e.Message;
                // Few errors reach this catch, because the parameterless method handles its own;
                // when it fails, encryptedstring is null and that null is returned.
                return "";
            }
        }

        public void EncryptStringToString()
        {
            try
            {
                // Cleared first so a failed run leaves null rather than an earlier result.
                encryptedstring = null;
                success = false;
                // The plaintext becomes bytes through Encoding.Default, and DecryptStringToString
                // decodes the plaintext with the same encoding.
                byte[] tmpdata = System.Text.Encoding.Default.GetBytes(source);
                MemoryStream tmpstream = new MemoryStream(tmpdata, 0, tmpdata.Length);
                CryptoStream cs = Encrypting(tmpstream);
                // ReadToEnd pulls the whole cipher output through the CryptoStream; CipherEncoding
                // turns it into Base64 text or one character per byte.
                StreamReader streamread = new StreamReader(cs, CipherEncoding, false);

                encryptedstring = streamread.ReadToEnd();		//读到结尾返回	

                if (verify)
                {
                    Krypto tmpkryptoservice = new Krypto();
                    // The check runs on a separate instance so this instance's fields stay
                    // untouched, and it requires exactly the source text back.
                    if (tmpkryptoservice.DecryptStringToString(encryptedstring, key, base64, false, selectedprovider).Equals(source)) success = true;
                }

            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
            finally
            {
            }
        }

        public string DecryptStringToString(string EncryptedStringIn, string Key, bool Base64, bool Verify, KryptoSymmetricProviderEnum SelectedProvider)
        {
            try
            {
                source = EncryptedStringIn;
                key = Key;
                base64 = Base64;
                verify = Verify;
                this.SelectedProvider = SelectedProvider;
                DecryptStringToString();
                return decryptedstring;

            }
            catch (Exception e)
            {
                errormsg = e.Message;
                // As in the encrypting overload, a failure inside the parameterless method shows
                // up as a null return, not as this empty string.
                return "";
            }

        }

        public void DecryptStringToString()
        {
            try
            {

                decryptedstring = null;
                success = false;
                // Converts the ciphertext text back to bytes with the same encoding that produced
                // it.
                byte[] tmpdata = CipherEncoding.GetBytes(source);
                MemoryStream tmpstream = new MemoryStream(tmpdata, 0, tmpdata.Length);
                CryptoStream cs = Decrypting(tmpstream);
                StreamReader streamread = new StreamReader(cs, System.Text.Encoding.Default);

                decryptedstring = streamread.ReadToEnd();		//读到结尾返回	
                if (verify)
                {
                    Krypto tmpkryptoservice = new Krypto();
                    // Re-encryption gives identical text because the IV is fixed by the key, so a
                    // match confirms the round trip.
                    if (tmpkryptoservice.EncryptStringToString(decryptedstring, key, base64, false, selectedprovider).Equals(source)) success = true;
                }
            }

            catch (Exception e)
            {
                errormsg = e.Message;
            }
            finally
            {
            }
        }

        //对一个字符串进行加密并输出到文件
        public void EncryptStringToFile(string StringIn, string FilenameOut, string Key, bool Base64, bool Verify, KryptoSymmetricProviderEnum SelectedProvider)
        {
            try
            {
                source = StringIn;
                filenameout = FilenameOut;
                key = Key;
                base64 = Base64;
                verify = Verify;
                this.SelectedProvider = SelectedProvider;
                EncryptStringToFile();
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }

        }


        public void EncryptStringToFile()
        {
            try
            {
                success = false;
                byte[] tmpdata = System.Text.Encoding.Default.GetBytes(source);
                MemoryStream tmpstream = new MemoryStream(tmpdata, 0, tmpdata.Length);
                CryptoStream cs = Encrypting(tmpstream);
                // OpenOrCreate followed by SetLength(0) empties an existing file, so no tail of
                // older, longer content remains.
                streamout = new FileStream(filenameout, FileMode.OpenOrCreate, FileAccess.Write);
                streamout.SetLength(0);
                // The plaintext length serves as the total for the progress figure.
                WriteToStream(ref cs, ref streamout, tmpdata.Length);
                streamout.Flush();

                try
                {
                    // Closed before verifying so the checker can open the file; the finally closes
                    // it again, which a closed stream tolerates.
                    streamout.Close();
                }
                catch
                { }
                if (verify)
                {
                    Krypto tmpkryptoservice = new Krypto();
                    // Success comes from decrypting the written file and comparing the text with
                    // source.
                    if (tmpkryptoservice.DecryptFileToString(filenameout, key, base64, false, selectedprovider).Equals(source)) success = true;
                }

            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
            finally
            {
                try
                {
                    streamout.Close();
                }
                catch
                { }
            }
        }

        //	解密文件并返回一个字符串

        public string DecryptFileToString(string FilenameIn, string Key, bool Base64, bool Verify, KryptoSymmetricProviderEnum SelectedProvider)
        {
            try
            {
                filenamein = FilenameIn;
                key = Key;
                base64 = Base64;
                verify = Verify;
                this.SelectedProvider = SelectedProvider;
                DecryptFileToString();
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
            // Returned even after a failure, so it can be null or the value left by an earlier
            // call.
            return decryptedstring;
        }


        public void DecryptFileToString()
        {
            try
            {
                success = false;
                // The file is read with CipherEncoding so raw cipher bytes survive as one
                // character each and convert back exactly.
                streamin = new FileStream(filenamein, FileMode.Open, FileAccess.Read);
                StreamReader fs = new StreamReader(streamin, CipherEncoding, false);
                source = fs.ReadToEnd();
                // With verify on, this call already sets success from a string round trip; the
                // file comparison below then replaces that result.
                DecryptStringToString();
                if (verify)
                {
                    string tmpfilename = Path.GetTempFileName();
                    Krypto tmpkryptoservice = new Krypto();
                    // Re-encrypts the plaintext into a temporary file and compares it byte for
                    // byte with the encrypted input.
                    tmpkryptoservice.EncryptStringToFile(decryptedstring, tmpfilename, key, base64, false, selectedprovider);
                    success = CompareFiles(tmpfilename, filenamein);
                    try
                    {
                        File.Delete(tmpfilename);
                    }
                    catch (Exception tmpe)
                    {
                        // A temporary file that can't be deleted is only reported in errormsg;
                        // success is already set.
                        errormsg = tmpe.Message;
                    }
                }
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
            finally
            {
                try
                {
                    streamin.Close();
                }
                catch
                { }
            }

        }
        //		加密文件：

        public void EncryptFileToFile(string FilenameIn, string FilenameOut, string Key, bool Base64, bool Verify, KryptoSymmetricProviderEnum SelectedProvider)
        {
            try
            {
                filenamein = FilenameIn;
                filenameout = FilenameOut;
                key = Key;
                base64 = Base64;
                verify = Verify;
                this.SelectedProvider = SelectedProvider;
                EncryptFileToFile();
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
        }


        public void EncryptFileToFile()
        {
            try
            {
                success = false;
                streamin = new FileStream(filenamein, FileMode.Open, FileAccess.Read);
                CryptoStream cs = Encrypting(streamin);
                streamout = new FileStream(filenameout, FileMode.OpenOrCreate, FileAccess.Write);
                streamout.SetLength(0);
                // Progress is measured against the input file's length.
                WriteToStream(ref cs, ref streamout, streamin.Length);
                streamout.Flush();

                try
                {
                    // Both files are closed before the verify pass, which opens them again.
                    streamout.Close();
                    streamin.Close();
                }
                catch
                { }
                if (verify)
                {
                    string tmpfilename = Path.GetTempFileName();
                    Krypto tmpkryptoservice = new Krypto();
                    // Decrypts the new file into a temporary file and compares that with the
                    // original input.
                    tmpkryptoservice.DecryptFileToFile(filenameout, tmpfilename, key, base64, false, selectedprovider);
                    success = CompareFiles(tmpfilename, filenamein);
                    try
                    {
                        File.Delete(tmpfilename);
                    }
                    catch (Exception tmpe)
                    {
                        errormsg = tmpe.Message;
                    }
                }
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
            finally
            {
                try
                {
                    streamin.Close();
                    streamout.Close();
                }
                catch
                { }
            }
        }

        public void DecryptFileToFile(string FilenameIn, string FilenameOut, string Key, bool Base64, bool Verify, KryptoSymmetricProviderEnum SelectedProvider)
        {
            try
            {
                filenamein = FilenameIn;
                filenameout = FilenameOut;
                key = Key;
                base64 = Base64;
                verify = Verify;
                this.SelectedProvider = SelectedProvider;
                DecryptFileToFile();
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
        }
        //解密文件
        public void DecryptFileToFile()
        {
            string tmpfilename = null;
            try
            {
                success = false;
                streamin = new FileStream(filenamein, FileMode.Open, FileAccess.Read);
                CryptoStream cs = Decrypting(streamin);
                streamout = new FileStream(filenameout, FileMode.OpenOrCreate, FileAccess.Write);
                streamout.SetLength(0);
                WriteToStream(ref cs, ref streamout, streamin.Length);
                streamout.Flush();
                try
                {
                    streamout.Close();
                    streamin.Close();
                }
                catch
                { }
                if (verify)
                {
                    tmpfilename = Path.GetTempFileName();
                    Krypto tmpkryptoservice = new Krypto();
                    // Re-encrypts the decrypted output and compares it with the encrypted input
                    // file, which can match only because encryption is deterministic for a given
                    // key.
                    tmpkryptoservice.EncryptFileToFile(filenameout, tmpfilename, key, base64, false, selectedprovider);
                    success = CompareFiles(tmpfilename, filenamein);
                    try
                    {
                        File.Delete(tmpfilename);
                    }
                    catch (Exception tmpe)
                    {
                        errormsg = tmpe.Message;
                    }
                }
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
            finally
            {
                try
                {
                    streamin.Close();
                    streamout.Close();
                }
                catch
                { }
            }
        }

        //		加密流到文件：

        public void EncryptStreamToFile(Stream StreamIn, string FilenameOut, string Key, bool Base64, bool Verify, KryptoSymmetricProviderEnum SelectedProvider)
        {
            try
            {
                streamin = StreamIn;
                filenameout = FilenameOut;
                key = Key;
                base64 = Base64;
                verify = Verify;
                this.SelectedProvider = SelectedProvider;
                EncryptStreamToFile();
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
        }


        public void EncryptStreamToFile()
        {
            try
            {
                success = false;
                // The encryption reads streamin to its end, and unlike the file methods this
                // method never closes it; the caller keeps ownership.
                CryptoStream cs = Encrypting(streamin);
                streamout = new FileStream(filenameout, FileMode.OpenOrCreate, FileAccess.Write);
                streamout.SetLength(0);
                // streamin.Length needs a seekable input stream.
                WriteToStream(ref cs, ref streamout, streamin.Length);
                streamout.Flush();
                try
                {
                    streamout.Close();
                }
                catch
                { }
                if (verify)
                {
                    Krypto tmpkryptoservice = new Krypto();
                    tmpkryptoservice.DecryptFileToStream(filenameout, key, base64, false, selectedprovider);
                    // A new instance decrypts the file into a MemoryStream, and CompareStreams
                    // rewinds both streams, so the already consumed input is read again from its
                    // start.
                    success = CompareStreams(tmpkryptoservice.StreamOut, streamin);
                }
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
            finally
            {
                try
                {
                    streamout.Close();
                }
                catch
                { }
            }
        }


        //		解密文件到流：
        public void DecryptFileToStream(string FilenameIn, string Key, bool Base64, bool Verify, KryptoSymmetricProviderEnum SelectedProvider)
        {
            try
            {
                filenamein = FilenameIn;
                key = Key;
                base64 = Base64;
                verify = Verify;
                this.SelectedProvider = SelectedProvider;
                DecryptFileToStream();
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
        }


        public void DecryptFileToStream()
        {
            try
            {
                success = false;
                streamin = new FileStream(filenamein, FileMode.Open, FileAccess.Read);
                // The plaintext goes to a MemoryStream that stays open and is exposed through
                // StreamOut.
                streamout = new MemoryStream();
                CryptoStream cs = Decrypting(streamin);
                WriteToStream(ref cs, ref streamout, streamin.Length);
                streamout.Flush();
                if (verify)
                {
                    string tmpfilename = Path.GetTempFileName();
                    // Rewound so the verify pass encrypts the whole plaintext instead of starting
                    // at its end.
                    streamout.Position = 0;
                    Krypto tmpkryptoservice = new Krypto();
                    tmpkryptoservice.EncryptStreamToFile(streamout, tmpfilename, key, base64, false, selectedprovider);
                    // Compares the re-encrypted temporary file with the encrypted input.
                    success = CompareFiles(filenamein, tmpfilename);
                    try
                    {
                        File.Delete(tmpfilename);
                    }
                    catch (Exception tmpe)
                    {
                        errormsg = tmpe.Message;
                    }

                }
            }
            catch (Exception e)
            {
                errormsg = e.Message;
            }
            finally
            {
                try
                {
                    // Only the input file is closed; the MemoryStream in streamout is left for the
                    // caller.
                    streamin.Close();
                }
                catch
                { }
            }
        }
    }
}
